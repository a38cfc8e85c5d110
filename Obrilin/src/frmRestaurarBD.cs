/*
 * Restores the database named in the application's connection string from a backup file the user
 * picks. The browse button fills a read-only path box through a file dialog, so the user cannot
 * type a path by hand. The restore button asks for confirmation and opens a connection aimed at
 * master. It then runs a script that ends other sessions on the target database and finally issues
 * RESTORE WITH REPLACE. Failures end up in a message box, and the restore button's caption and
 * enabled state are put back whether the restore succeeds or fails.
 */
namespace Obrilin
{
    using System;
    using System.ComponentModel;
    using System.Data.SqlClient;
    using System.Data.SqlServerCe;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;
    using Telerik.WinControls.Data;
    using Calnevik.Exceptions;
    using Calnevik.WinControls;
    using Calnevik.WinControls.MessageBoxEx;
    using Obrilin.Exceptions;

    public class frmRestaurarBD : CalnevikSoftForm
    {
        private Label label4;
        private MaskedTextBox txtCarpetaDestino;
        private CalnevikButton btnGuardar;
        private CalnevikButton btnSalir;
        private CalnevikButton calnevikButton1;
        private Label label1;
        private Label label2;
        private Label label5;
        private IContainer components = null;

        public frmRestaurarBD()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Validation errors and database errors are both thrown and caught by the outer catch,
        /// which shows their message; nothing is restored when the path is empty or the dialog
        /// returns anything other than "si".
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                string str = this.txtCarpetaDestino.Text.Trim();
                if (str == string.Empty)
                {
                    throw new ObrilinFuncException("Debe ingresar una carpeta destino, donde se guardará la copia de respaldo.");
                }
                MessageBoxEx ex = new MessageBoxEx(" Va a restaurar una base de datos, toda la información que se encuentra en la base de datos actual se perderá \n  ¿ Desea Continuar ? ", "Restaurar Base de Datos");
                ex.AddButton(new MessageBoxExButton("Si", "si"));
                ex.AddButton(new MessageBoxExButton("No", "no"));
                if ("si" == ex.Show(this))
                {
                    // This copy of the configured connection is used only to read the target
                    // database name from InitialCatalog; a null catalog becomes an empty string.
                    SqlConnectionStringBuilder str2 = new SqlConnectionStringBuilder {
                        ConnectionString = Parametros.ParametrosBase.StrConn
                    };
                    // The restore runs from master with Windows authentication and no attached
                    // file, because RESTORE needs the target database free of sessions, this one
                    // included.
                    SqlConnectionStringBuilder str3 = new SqlConnectionStringBuilder {
                        ConnectionString = Parametros.ParametrosBase.StrConn,
                        AttachDBFilename = string.Empty,
                        InitialCatalog = "master",
                        IntegratedSecurity = true
                    };
                    // The caption is saved so both the success path and the inner catch can put it
                    // back.
                    string text = this.btnGuardar.Text;
                    this.btnGuardar.Enabled = false;
                    this.btnGuardar.Text = "Restaurando...";
                    // Refresh repaints at once, since the restore blocks the UI thread and the new
                    // caption would otherwise not appear until it ends.
                    this.btnGuardar.Refresh();
                    string cmdText = "RESTORE DATABASE @NombreBD FROM DISK = @Ruta WITH REPLACE";
                    // The script concatenates a "kill <spid>; " statement for every process whose
                    // dbid matches the target and executes them in one EXEC; it returns early when
                    // db_id is below 4.
                    string str5 = " SET NOCOUNT ON  DECLARE @DBName varchar(50)  DECLARE @spidstr varchar(8000)  DECLARE @ConnKilled smallint  SET @ConnKilled=0  SET @spidstr = ''  Set @DBName = '$DBNAME$'  IF db_id(@DBName) < 4  BEGIN  PRINT 'Connections to system databases cannot be killed'  RETURN  END  SELECT @spidstr=coalesce(@spidstr,',' )+'kill '+convert(varchar, spid)+ '; '  FROM master..sysprocesses WHERE dbid=db_id(@DBName)  IF LEN(@spidstr) > 0  BEGIN  EXEC(@spidstr)  SELECT @ConnKilled = COUNT(1)  FROM master..sysprocesses WHERE dbid=db_id(@DBName)  END ";
                    // Single quotes are doubled because the name is spliced into a string literal,
                    // so a'b becomes a''b.
                    str5 = str5.Replace("$DBNAME$", (str2.InitialCatalog ?? string.Empty).Replace("'", "''"));
                    using(SqlCeConnection connection = new SqlCeConnection(str3.ConnectionString))
                    {
                        try
                        {
                            connection.Open();
                            SqlCeCommand command = new SqlCeCommand(str5, connection);
                            // Sessions are ended before the RESTORE so that it does not find the
                            // database in use.
                            command.ExecuteNonQuery();
                            SqlCeCommand command2 = new SqlCeCommand(cmdText, connection);
                            // The name and path are passed as parameters rather than spliced into
                            // the command text.
                            command2.Parameters.AddWithValue("@NombreBD", str2.InitialCatalog ?? string.Empty);
                            command2.Parameters.AddWithValue("@Ruta", this.txtCarpetaDestino.Text);
                            command2.ExecuteNonQuery();
                            MessageBox.Show("Se ha restaurado la copia de la base de datos.", "Restaurar base de datos", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            connection.Close();
                        }
                        catch (Exception exception)
                        {
                            // The button is reset here because the rethrow skips the reset after
                            // the using block.
                            this.btnGuardar.Text = text;
                            this.btnGuardar.Enabled = true;
                            this.btnGuardar.Refresh();
                            // The original message is kept behind a prefix, and the outer catch
                            // displays it.
                            throw new ObrilinTechException("Error al restaurar la base de datos: " + exception.Message, CalnevikTechException.TipoError.ErrorEnBD);
                        }
                    }
                    this.btnGuardar.Text = text;
                    this.btnGuardar.Enabled = true;
                    this.btnGuardar.Refresh();
                }
            }
            catch (Exception exception2)
            {
                MessageBox.Show(exception2.Message, "Obrilin", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void ConvertirRadianesToAngulo_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = "Restaurar Copia de Respaldo de Base de Datos";
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "Obrilin");
            }
        }

        private void InitializeComponent()
        {
            this.label4 = new Label();
            this.txtCarpetaDestino = new MaskedTextBox();
            this.btnGuardar = new CalnevikButton();
            this.btnSalir = new CalnevikButton();
            this.calnevikButton1 = new CalnevikButton();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label5 = new Label();
            this.openFileDialog1 = new OpenFileDialog();
            base.SuspendLayout();
            this.label4.AutoSize = true;
            this.label4.BackColor = Color.Transparent;
            this.label4.ForeColor = SystemColors.WindowText;
            this.label4.Location = new Point(4, 0x6f);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x94, 15);
            this.label4.TabIndex = 3;
            this.label4.Text = "Ruta de la copia de Respaldo:";
            this.txtCarpetaDestino.Location = new Point(0xae, 0x6c);
            this.txtCarpetaDestino.Name = "txtCarpetaDestino";
            this.txtCarpetaDestino.ReadOnly = true;
            this.txtCarpetaDestino.Size = new Size(0x197, 0x17);
            this.txtCarpetaDestino.TabIndex = 4;
            this.btnGuardar.BorderColor = Color.DarkBlue;
            this.btnGuardar.FocusRectangleEnabled = true;
            this.btnGuardar.ForeColor = SystemColors.WindowText;
            this.btnGuardar.Image = null;
            this.btnGuardar.ImageBorderColor = Color.White;
            this.btnGuardar.ImageBorderEnabled = false;
            this.btnGuardar.ImageDropShadow = true;
            this.btnGuardar.ImageFocused = null;
            this.btnGuardar.ImageInactive = null;
            this.btnGuardar.ImageMouseOver = null;
            this.btnGuardar.ImageNormal = null;
            this.btnGuardar.ImagePressed = null;
            this.btnGuardar.InnerBorderColor = Color.LightGray;
            this.btnGuardar.InnerBorderColor_Focus = Color.LightBlue;
            this.btnGuardar.InnerBorderColor_MouseOver = Color.Gold;
            this.btnGuardar.Location = new Point(6, 0xa5);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.OffsetPressedContent = true;
            this.btnGuardar.Size = new Size(0x99, 0x17);
            this.btnGuardar.StretchImage = false;
            this.btnGuardar.TabIndex = 5;
            this.btnGuardar.Text = "Restaurar Copia de Respaldo";
            this.btnGuardar.TextDropShadow = false;
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new EventHandler(this.button1_Click);
            this.btnSalir.BorderColor = Color.DarkBlue;
            this.btnSalir.FocusRectangleEnabled = true;
            this.btnSalir.ForeColor = SystemColors.WindowText;
            this.btnSalir.Image = null;
            this.btnSalir.ImageBorderColor = Color.White;
            this.btnSalir.ImageBorderEnabled = false;
            this.btnSalir.ImageDropShadow = true;
            this.btnSalir.ImageFocused = null;
            this.btnSalir.ImageInactive = null;
            this.btnSalir.ImageMouseOver = null;
            this.btnSalir.ImageNormal = null;
            this.btnSalir.ImagePressed = null;
            this.btnSalir.InnerBorderColor = Color.LightGray;
            this.btnSalir.InnerBorderColor_Focus = Color.LightBlue;
            this.btnSalir.InnerBorderColor_MouseOver = Color.Gold;
            this.btnSalir.Location = new Point(0x24b, 0xa5);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.OffsetPressedContent = true;
            this.btnSalir.Size = new Size(0x67, 0x17);
            this.btnSalir.StretchImage = false;
            this.btnSalir.TabIndex = 9;
            this.btnSalir.Text = "Salir";
            this.btnSalir.TextDropShadow = false;
            this.btnSalir.UseVisualStyleBackColor = true;
            this.btnSalir.Click += new EventHandler(this.btnSalir_Click);
            this.calnevikButton1.BorderColor = Color.DarkBlue;
            this.calnevikButton1.FocusRectangleEnabled = true;
            this.calnevikButton1.ForeColor = SystemColors.WindowText;
            this.calnevikButton1.Image = null;
            this.calnevikButton1.ImageBorderColor = Color.White;
            this.calnevikButton1.ImageBorderEnabled = false;
            this.calnevikButton1.ImageDropShadow = true;
            this.calnevikButton1.ImageFocused = null;
            this.calnevikButton1.ImageInactive = null;
            this.calnevikButton1.ImageMouseOver = null;
            this.calnevikButton1.ImageNormal = null;
            this.calnevikButton1.ImagePressed = null;
            this.calnevikButton1.InnerBorderColor = Color.LightGray;
            this.calnevikButton1.InnerBorderColor_Focus = Color.LightBlue;
            this.calnevikButton1.InnerBorderColor_MouseOver = Color.Gold;
            this.calnevikButton1.Location = new Point(0x24b, 0x6b);
            this.calnevikButton1.Name = "calnevikButton1";
            this.calnevikButton1.OffsetPressedContent = true;
            this.calnevikButton1.Size = new Size(0x67, 0x17);
            this.calnevikButton1.StretchImage = false;
            this.calnevikButton1.TabIndex = 10;
            this.calnevikButton1.Text = "Buscar Destino";
            this.calnevikButton1.TextDropShadow = false;
            this.calnevikButton1.UseVisualStyleBackColor = true;
            this.calnevikButton1.Click += new EventHandler(this.calnevikButton1_Click);
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("Segoe UI", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label1.ForeColor = SystemColors.WindowText;
            this.label1.Location = new Point(3, 0x21);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x1dd, 0x10);
            this.label1.TabIndex = 11;
            this.label1.Text = "Debe indicar la ruta del archivo que contiene la copia de respaldo de la base de datos.";
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Font = new Font("Segoe UI", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label2.ForeColor = SystemColors.WindowText;
            this.label2.Location = new Point(4, 0x31);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x274, 0x10);
            this.label2.TabIndex = 12;
            this.label2.Text = "Es Importante que tenga en cuenta que si restaura una copia de base de datos, en caso de haber realizado alguna";
            this.label5.AutoSize = true;
            this.label5.BackColor = Color.Transparent;
            this.label5.Font = new Font("Segoe UI", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label5.ForeColor = SystemColors.WindowText;
            this.label5.Location = new Point(4, 0x41);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x1ad, 0x10);
            this.label5.TabIndex = 13;
            this.label5.Text = " modificación de datos, carreras, palomares, etc. esa información se perderá.";
            this.openFileDialog1.FileName = "openFileDialog1";
            base.AutoScaleDimensions = new SizeF(6f, 15f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.BodyBackColor = Color.LightBlue;
            base.BodyForeColor = Color.LightBlue;
            base.ClientSize = new Size(0x2c4, 0xcd);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.calnevikButton1);
            base.Controls.Add(this.btnSalir);
            base.Controls.Add(this.btnGuardar);
            base.Controls.Add(this.txtCarpetaDestino);
            base.Controls.Add(this.label4);
            base.Name = "frmRestaurarBD";
            this.Text = "Restaurar Copia de Respaldo de Base de Datos";
            base.Load += new EventHandler(this.ConvertirRadianesToAngulo_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void calnevikButton1_Click(object sender, EventArgs e)
        {
            this.openFileDialog1.Multiselect = false;
            // Browsing starts at the My Computer view rather than at a fixed folder.
            this.openFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyComputer);
            this.openFileDialog1.Filter = "Archivos de BackUp(*.BAK)|*.BAK|Todos los archivos (*.*)|*.*";
            if (this.openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                // Only an OK result changes the path; cancelling keeps the previous value.
                this.txtCarpetaDestino.Text = this.openFileDialog1.FileName;
            }
        }

        private OpenFileDialog openFileDialog1;
    }
}
