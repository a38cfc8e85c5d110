/*
 * Sends email over SMTP with System.Net.Mail. Each send builds a MailMessage from a sender,
 * recipient addresses, a subject and a body, then hands it to an SmtpClient set up with host,
 * port, credentials and an SSL flag. The ten-argument EnviarMail that takes an ArrayList does the
 * real work. Every other EnviarMail overload wraps a single address or a List<string> into an
 * ArrayList and forwards to it, passing false for the HTML or SSL flag when it has no such
 * parameter. EnviarMailMasivo builds its own message, and any exception from parsing an address or
 * sending reaches the caller.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Net.Mail;

namespace Calnevik.Framework
{
    public class Mail
    {
        /// <summary>
        /// Enviar Mail Masivo
        /// </summary>
        /// <param name="mailFrom"></param>
        /// <param name="mailTo"></param>
        /// <param name="subject"></param>
        /// <param name="body"></param>
        /// <param name="host"></param>
        /// <param name="usuario"></param>
        /// <param name="password"></param>
        /// <param name="puerto"></param>
        /// <param name="ssl"></param>
        public static void EnviarMailMasivo(string mailFrom, System.Collections.ArrayList mailTo,
                                     string subject, string body, string host,
                                     string usuario, string password, int puerto, bool ssl)
        {

            try
            {

                MailMessage email = new MailMessage();
                // MailAddress throws FormatException for a malformed address, so a bad sender
                // fails here before any connection is tried.
                MailAddress mailAddress = new MailAddress(mailFrom);
                email.From = mailAddress;
                // The sender is parsed again and added as the first To recipient, so the list is
                // never empty even when mailTo has no entries.
                MailAddress mailTotal = new MailAddress(mailFrom);
                email.To.Add(mailTotal);
                // Foreach casts each element of the untyped ArrayList to string, so a non-string
                // element throws InvalidCastException; repeated addresses are added as given.
                foreach (string to in mailTo)
                {
                    MailAddress mailto = new MailAddress(to);
                    email.To.Add(mailto);
                }

                email.Subject = subject;

                // The @ is only identifier syntax, and the text is used exactly as passed.
                email.Body = @body;
                // IsBodyHtml is never set here, so the body goes out as plain text encoded as
                // UTF-16.
                email.BodyEncoding = System.Text.Encoding.Unicode;

                SmtpClient smtp = new SmtpClient();
                smtp.Host = host;
                smtp.Port = puerto;
                smtp.Credentials = new System.Net.NetworkCredential(usuario, password);
                smtp.EnableSsl = ssl;
                // Send is synchronous and blocks until the server accepts the message or an
                // SmtpException is thrown.
                smtp.Send(email);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Enviar correo a
        /// </summary>
        public static void EnviarMail(string mailDesde, System.Collections.ArrayList mailHasta, string subject, 
                                      bool isBodyHtml, string body, string host, 
                                      string usuario, string password, int puerto, bool ssl)

        {
            try
            {
                MailMessage email = new MailMessage();
                MailAddress ma = new MailAddress(mailDesde);
                email.From = ma;

                // With an empty mailHasta no recipient is added, and Send then throws
                // InvalidOperationException because To, CC and Bcc are all empty.
                foreach (string to in mailHasta)
                {
                    MailAddress mato = new MailAddress(to);
                    email.To.Add(mato);
                }

                email.Subject = subject;
                // IsBodyHtml defaults to false, so setting it only when the flag is true has the
                // same effect as assigning the flag.
                if (isBodyHtml == true)
                    email.IsBodyHtml = true;

                email.Body = body;
                email.BodyEncoding = System.Text.Encoding.Unicode;

                SmtpClient smtp = new SmtpClient();
                smtp.Host = host;
                smtp.Port = puerto;
                smtp.Credentials = new System.Net.NetworkCredential(usuario, password);
                smtp.EnableSsl = ssl;
                smtp.Send(email);

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        public static void EnviarMail(string mailDesde, System.Collections.ArrayList mailHasta, string subject,
                                       string body, string host,
                                       string usuario, string password, int puerto)

        {
            try
            {
                // Forwards with plain text and SSL off.
                EnviarMail(mailDesde, mailHasta, subject, false, body, host, usuario, password, puerto, false);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        public static void EnviarMail(string mailDesde, List<string> mailHasta, string subject,
                                       string body, string host,
                                       string usuario, string password, int puerto)

        {
            try
            {
                // The List<string> is copied into a new ArrayList to reach the core overload, and
                // the caller's list is left unchanged.
                EnviarMail(mailDesde, new ArrayList(mailHasta), subject, false, body, host,
                            usuario, password, puerto, false);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static void EnviarMail(string mailDesde, string mailHasta, string subject,
                                      string body, string host, string usuario,
                                      string password, int puerto)
        {
            try
            {
                // A one-element list sends a single recipient down the same path; a null mailHasta
                // is still added and fails later in MailAddress.
                ArrayList lista = new ArrayList();
                lista.Add(mailHasta);
                EnviarMail(mailDesde, lista, subject, false, body, host, usuario, password, puerto, false);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        public static void EnviarMail(string mailDesde, string mailHasta, string subject,
                                      string body, string host, string usuario,
                                      string password, int puerto, bool ssl)
        {
            try
            {
                ArrayList lista = new ArrayList();
                lista.Add(mailHasta);
                // Same single-recipient wrapping, but the caller's SSL flag passes through with
                // plain text.
                EnviarMail(mailDesde, lista, subject, false, body, host, usuario, password, puerto, ssl);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static void EnviarMail(string mailDesde, string mailHasta, string subject, bool bodyHtml,
                                      string body, string host, string usuario,
                                      string password, int puerto)
        {
            try
            {
                ArrayList lista = new ArrayList();
                lista.Add(mailHasta);
                // Passes the caller's HTML flag with SSL off.
                EnviarMail(mailDesde, lista, subject, bodyHtml, body, host, usuario, password, puerto, false);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static void EnviarMail(string mailDesde, string mailHasta, string subject, bool bodyHtml,
                              string body, string host, string usuario,
                              string password, int puerto, bool ssl)
        {
            try
            {
                ArrayList lista = new ArrayList();
                lista.Add(mailHasta);
                // Passes both flags through unchanged for a single address.
                EnviarMail(mailDesde, lista, subject, bodyHtml, body, host, usuario, password, puerto, ssl);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static void EnviarMail(string mailDesde, List<string> mailHasta, string subject, bool bodyHtml,
                                      string body, string host, string usuario,
                                      string password, int puerto)

        {
            try
            {
                // List-based form of the HTML overload, with SSL forced off.
                EnviarMail(mailDesde, new ArrayList(mailHasta), subject, bodyHtml, body, host,
                            usuario, password, puerto, false);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
