/*
 * Drives the General menu windows as a user would and checks what ends up in the database or on
 * screen. Grids are edited by writing into the DataGridView found inside each RadGridView or
 * SourceGrid. Buttons are clicked directly. Each action that can open a dialog or a child form
 * runs inside Dialogos.Responder, which gets back the dialog texts. Usuario builds the responder:
 * it does the test's work on each application form and then closes it, and it answers message
 * boxes with a chosen button. Tests that need data first build it through the
 * PruebasDatosEntidades helpers or the Adm classes, then open the window.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Obrilin.Administradores.Entidad;
using Obrilin.Entidades;
using Telerik.WinControls.UI;
using Xunit;

namespace Obrilin.Tests
{
    /// <summary>
    /// Las ventanas del menú General: palomares, campeonatos con sus líneas, categorías, carreras,
    /// bonificaciones y censo, ciudades, vientos y puntos personalizados, usadas con sus botones.
    /// </summary>
    public class PruebasGeneral : BaseDeDatos
    {
        private static void Pulsar(Form ventana, string boton)
        {
            // Calls PerformClick on the named Button, so the click handler runs as it would from
            // the mouse.
            Dialogos.Control<Button>(ventana, boton).PerformClick();
        }

        private static RadGridView Grilla(Form ventana)
        {
            // Takes the first RadGridView the form holds, so this only suits windows with a single
            // such grid.
            return Dialogos.Controles<RadGridView>(ventana).First();
        }

        /// <summary>Escribe en la celda de la fila actual, como al editarla.</summary>
        private static void Escribir(Form ventana, string columna, object valor)
        {
            RadGridView grilla = Grilla(ventana);
            // The cell is found by the position of the named column in the RadGridView, so this
            // relies on the inner DataGridView keeping the same column order.
            Dialogos.Controles<DataGridView>(grilla).First().CurrentRow.Cells[grilla.Columns.IndexOf(grilla.Columns[columna])].Value = valor;
        }

        /// <summary>La grilla de una ventana con SourceGrid; su fila r es la fila r - 1 de la tabla.</summary>
        private static DataGridView Tabla(Form ventana)
        {
            // Takes the first SourceGrid in the form and then the first DataGridView inside it, so
            // row indexes used on the result are one less than the SourceGrid row numbers.
            return Dialogos.Controles<DataGridView>(Dialogos.Controles<SourceGrid.Grid>(ventana).First()).First();
        }

        /// <summary>
        /// Hace el trabajo en cada formulario que se abre, y lo cierra; en los mensajes pulsa ese botón si
        /// lo tienen, si no OK.
        /// </summary>
        private static Action<Form> Usuario(Action<Form> trabajo, string boton = "OK")
        {
            // The same handler gets every form that opens during the action, so it tells the
            // application's own forms apart from message boxes.
            return ventana =>
            {
                // The work is deferred with Despues, so it runs once the form is up, and the form
                // is closed right after. A message box without the requested button falls back to
                // OK.
                if (ventana is Calnevik.WinControls.CalnevikSoftForm)
                    Dialogos.Despues(ventana, () => { trabajo(ventana); ventana.Close(); });
                else
                    Dialogos.Pulsar(Dialogos.Controles<Button>(ventana).Any(b => b.Text == boton) ? boton : "OK")(ventana);
            };
        }

        [Fact]
        public void UnPalomarSeAgregaSeDaDeBajaYSeReactivaDesdeElHistorial()
        {
            frmPalomaresOriginal palomares = new frmPalomaresOriginal();
            Dialogos.Responder(() => palomares.Show());
            Pulsar(palomares, "btnNuevo");
            Escribir(palomares, "Nombre", "Los Pinos");
            // The validation text is the second one collected, which is why the check reads index
            // 1.
            List<string> textos = Dialogos.Responder(() => Pulsar(palomares, "btnGuardar"), Usuario(null));
            Assert.Contains("Debe ingresar una dirección", textos[1]);
            Escribir(palomares, "Direccion", "Calle 1");
            // Al sur: los minutos se alejan del ecuador, como los grados.
            Escribir(palomares, "LatitudGrado", -34);
            Escribir(palomares, "LatitudMinuto", 36);
            Dialogos.Responder(() => Pulsar(palomares, "btnGuardar"), Usuario(null));
            Assert.Equal("Los Pinos", AdmPalomares.ObtenerPalomaresActivos().Single().Nombre);
            // With -34 degrees and 36 minutes, 36/60 = 0.6 is added in the direction of the
            // degrees' sign, which gives -34.6.
            Assert.Equal(-34.6m, AdmPalomares.ObtenerPalomaresActivos().Single().Latitud);

            // This button takes the active pigeon loft out of the main grid, and the grid then has
            // no rows.
            Dialogos.Responder(() => Pulsar(palomares, "radButton1"), Usuario(null));
            Assert.Equal(0, Grilla(palomares).Rows.Count);

            object enHistorial = null;
            // The history form lists the inactive loft in its first row. Activating it puts it
            // back in the main grid, as the last check shows.
            Dialogos.Responder(() => Pulsar(palomares, "btnHistorial"), Usuario(historial =>
            {
                enHistorial = Grilla(historial).Rows[0].Cells["Nombre"].Value;
                Pulsar(historial, "btnActivar");
            }));
            Assert.Equal("Los Pinos", enHistorial);
            Assert.Equal("Los Pinos", Grilla(palomares).Rows[0].Cells["Nombre"].Value);
            palomares.Close();
        }

        [Fact]
        public void UnCampeonatoConUnaLineaUnaCategoriaYUnaCarrera()
        {
            frmAdmTorneos torneos = new frmAdmTorneos();
            Dialogos.Responder(() => torneos.Show());
            List<string> textos = Dialogos.Responder(() => Pulsar(torneos, "btnGuardarC"), Usuario(null));
            Assert.Contains("Debe ingresar un nombre", textos[1]);
            Escribir(torneos, "Nombre", "Apertura");
            Dialogos.Responder(() => Pulsar(torneos, "btnGuardarC"), Usuario(null));

            // The Carreras button opens a chain of forms, and the handler picks its step by form
            // type. In the line form a line is named and saved, and the next form is opened. In
            // the category form the category is saved and the races form is opened. In the races
            // form the race is named and saved.
            Dialogos.Responder(() => Pulsar(torneos, "btnCarreras"), Usuario(ventana =>
            {
                if (ventana is frmLineasPorTorneo)
                {
                    Escribir(ventana, "Nombre", "PICHONES");
                    Pulsar(ventana, "btnGuardarC");
                    Pulsar(ventana, "btnGuardar");
                }
                else if (ventana is frmSubLineaPorLinea)
                {
                    Pulsar(ventana, "btnGuardar");
                    Pulsar(ventana, "btnCarreras");
                }
                else
                {
                    Escribir(ventana, "Nombre", "Junín");
                    Pulsar(ventana, "btnGuardar");
                }
            }));
            // The race must point to the first tournament, line and category. The category was
            // saved without a typed name and is expected to be stored as ADULTAS.
            Carrera carrera = (Carrera)AdmCarreras.ObtenerCarrerasPorTorneo(1)[0];
            Assert.Equal(new object[] { "Junín", 1, 1, 1 }, new object[] { carrera.Nombre, carrera.IdTorneo, carrera.IdLinea, carrera.IdSubLinea });
            Assert.Equal("ADULTAS", AdmSubLineas.ObtenerSubLineasPorId(1).Nombre);
            torneos.Close();
        }

        [Fact]
        public void UnaCarreraNuevaVaALaCategoriaElegida()
        {
            Torneo torneo = PruebasDatosEntidades.NuevoTorneo("Apertura", 3);
            AdmLineas.InsertarLinea(new Linea(0, torneo.IdTorneo, "PICHONES", ""));
            AdmSubLineas.InsertarSubLinea(new SubLinea(0, 1, "MIXTA", "", torneo.IdTorneo));
            frmNuevaCarrera nueva = new frmNuevaCarrera();
            nueva.Show();
            // No responder is passed here, and the name message is the first text collected.
            List<string> textos = Dialogos.Responder(() => Pulsar(nueva, "radButton1"));
            Assert.Contains("Debe ingresar un nombre", textos[0]);
            Dialogos.Control<TextBox>(nueva, "txtNombre").Text = "Junín";
            Dialogos.Responder(() => Pulsar(nueva, "radButton1"));
            // The race is looked up by category 1, the only one the tournament has, so the form
            // put it under the chosen category.
            Carrera carrera = (Carrera)AdmCarreras.ObtenerCarrerasPorSubLineas(1)[0];
            Assert.Equal(new object[] { "Junín", 1, 1 }, new object[] { carrera.Nombre, carrera.IdTorneo, carrera.IdLinea });
            nueva.Close();
        }

        [Fact]
        public void CancelarEnLasCarrerasDeUnaCategoriaDescartaLaCarreraNuevaSinGuardar()
        {
            Torneo torneo = PruebasDatosEntidades.NuevoTorneo("Apertura", 3);
            AdmLineas.InsertarLinea(new Linea(0, torneo.IdTorneo, "PICHONES", ""));
            AdmSubLineas.InsertarSubLinea(new SubLinea(0, 1, "MIXTA", "", torneo.IdTorneo));
            PruebasDatosEntidades.NuevaCarrera(torneo, 1, 1, "Junín");
            frmCarrerasPorSubLinea carreras = new frmCarrerasPorSubLinea(1);
            carreras.Show();
            Pulsar(carreras, "btnNuevo");
            // Nuevo adds a blank row under the stored race. Cancel removes it without saving, and
            // the stored race is left in place.
            Assert.Equal(2, Grilla(carreras).Rows.Count);
            Pulsar(carreras, "btnCancelar");
            Assert.Equal(1, Grilla(carreras).Rows.Count);
            Assert.Equal("Junín", Grilla(carreras).Rows[0].Cells["Nombre"].Value);
            carreras.Close();
        }

        [Fact]
        public void CancelarLaPreguntaDeGuardarConservaLoEscritoEnLaGrilla()
        {
            Torneo torneo = PruebasDatosEntidades.NuevoTorneo("Apertura", 3);
            AdmLineas.InsertarLinea(new Linea(0, torneo.IdTorneo, "PICHONES", ""));
            AdmSubLineas.InsertarSubLinea(new SubLinea(0, 1, "MIXTA", "", torneo.IdTorneo));
            PruebasDatosEntidades.NuevaCarrera(torneo, 1, 1, "Junín");
            // A Ciudades parameter is stored first, so the cities grid has a current row to edit.
            AdmParametro.InsertarParametro(new Parametro(0, "Ciudades", "Junín", "", "", "", "", "", "", "", "", ""));
            frmLineasPorTorneo lineas = new frmLineasPorTorneo();
            // The line form gets its tournament through this property before it is shown.
            lineas.ObjTorneo = torneo;
            foreach (var (ventana, guardar, columna, valor) in new (Form, string, string, string)[] {
                (new frmAdmTorneos(), "btnGuardarC", "Nombre", "Clausura"), (lineas, "btnGuardarC", "Nombre", "ADULTAS"),
                (new frmSubLineaPorLinea(1), "btnGuardar", "Nombre", "ADULTAS"), (new frmCarrerasPorSubLinea(1), "btnGuardar", "Nombre", "Pergamino"),
                (new frmAdmCiudades(1), "btnGuardarC", "Parametro1", "Pergamino") })
            {
                Dialogos.Responder(() => ventana.Show());
                Escribir(ventana, columna, valor);
                // Saving asks a question first, and answering Cancel must leave the typed value in
                // the current row of each of the five grids.
                Dialogos.Responder(() => Pulsar(ventana, guardar), Usuario(null, "Cancel"));
                Assert.Equal(valor, Grilla(ventana).CurrentRow.Cells[columna].Value);
                ventana.Close();
            }
        }

        [Fact]
        public void BorrarUnaCategoriaNuncaGuardadaNoBorraLasCarrerasDeUnCampeonatoSimple()
        {
            Torneo simple = AdmTorneos.InsertarTorneo(new Torneo(0, "", Torneo.TipoCalculo.COORDENADAS.ToString(), 3, "Simple", 2024,
                (int)Torneo.TipoTorneo.SIMPLE, new DateTime(2024, 3, 1), new DateTime(2024, 12, 1), 0, 1));
            PruebasDatosEntidades.NuevaCarrera(simple, 0, 0, "Carrera Simple");
            Linea linea = AdmLineas.InsertarLinea(new Linea(0, PruebasDatosEntidades.NuevoTorneo("Apertura", 3).IdTorneo, "PICHONES", ""));
            frmSubLineaPorLinea categorias = new frmSubLineaPorLinea(linea.IdLinea);
            categorias.Show();
            Pulsar(categorias, "btnNuevo");
            // Deleting the unsaved new row only gives the "not saved" message. The count shows
            // that the race with category 0 is still there.
            List<string> textos = Dialogos.Responder(() => Pulsar(categorias, "radButton1"), Usuario(null));
            Assert.Contains("no se encuentra guardada", textos[1]);
            Assert.Equal(1L, Consultar("SELECT COUNT(*) FROM Carreras WHERE Nombre = 'Carrera Simple'"));
            categorias.Close();
        }

        [Fact]
        public void UnCampeonatoSuspendidoPasaAlHistorialYAhiSeBorra()
        {
            PruebasDatosEntidades.NuevoTorneo("Apertura", 3);
            PruebasDatosEntidades.NuevoTorneo("Clausura", 3);
            frmAdmTorneos torneos = new frmAdmTorneos();
            torneos.Show();
            // The state change is answered with the Suspendida button. The tournament with id 1
            // becomes SUSPENDIDO and leaves the active grid, and one row is left.
            Dialogos.Responder(() => Pulsar(torneos, "btnCambiarEstado"), Usuario(null, "Suspendida"));
            Assert.Equal("SUSPENDIDO", AdmTorneos.ObtenerTorneoPorId(1).IdEstado);
            Assert.Equal(1, Grilla(torneos).Rows.Count);

            Pulsar(torneos, "radButton3");
            // The history form is opened without blocking, so it is looked up among the open forms
            // instead of through a responder. It shows both tournaments.
            frmHistorialTorneos historial = Application.OpenForms.OfType<frmHistorialTorneos>().Single();
            Assert.Equal(2, Grilla(historial).Rows.Count);
            // Deleting from the history removes Apertura, and only Clausura is left in the table.
            Dialogos.Responder(() => Pulsar(historial, "radButton1"), Usuario(null));
            Assert.Equal(new[] { "Clausura" }, AdmTorneos.ObtenerTorneosTodos().Cast<Torneo>().Select(t => t.Nombre));
            historial.Close();
        }

        [Fact]
        public void LasBonificacionesDelCampeonatoSeAgreganCambianYBorranHastaQueSeCalculaUnaCarrera()
        {
            Torneo torneo = PruebasDatosEntidades.NuevoTorneo("Apertura", 3);
            frmBonificacionesPorTorneo bonificaciones = new frmBonificacionesPorTorneo(torneo);
            bonificaciones.Show();
            Pulsar(bonificaciones, "btnNuevo");
            Escribir(bonificaciones, "Puesto", "TERCERO");
            Escribir(bonificaciones, "Valor", 10m);
            Dialogos.Responder(() => Pulsar(bonificaciones, "btnGuardar"));
            // The TERCERO place is stored as 3, with the PUNTOS type, next to the typed value 10.
            Assert.Equal("3 PUNTOS 10", Consultar("SELECT Puesto || ' ' || TipoBonificacion || ' ' || Valor FROM Bonificaciones"));

            // Saving again changes the value of the same bonus row from 10 to 20.
            Escribir(bonificaciones, "Valor", 20m);
            Dialogos.Responder(() => Pulsar(bonificaciones, "btnGuardar"));
            Assert.Equal(20m, ((Bonificaciones)AdmBonificaciones.ObtenerBonificacionesPorCampo("IdTorneo", "1")[0]).Valor);

            // A result row for tournament 1 is enough to count as a calculated race. While it
            // exists, deleting is refused with a message, which is the first text collected.
            Consultar("INSERT INTO Resultados (IdResultado, IdTorneo) VALUES (1, 1)");
            List<string> textos = Dialogos.Responder(() => Pulsar(bonificaciones, "btnEliminar"), Usuario(null));
            Assert.Contains("ya que el campeonato tiene carreras calculadas", textos[0]);
            Consultar("DELETE FROM Resultados");
            // Once the results are removed, the same delete succeeds and the bonus table is left
            // empty.
            Dialogos.Responder(() => Pulsar(bonificaciones, "btnEliminar"), Usuario(null));
            Assert.Equal(0L, Consultar("SELECT COUNT(*) FROM Bonificaciones"));
            bonificaciones.Close();
        }

        [Fact]
        public void ElCensoDeUnPalomarSeCargaPorRangoYNoRepiteAnillos()
        {
            Torneo torneo = PruebasDatosEntidades.NuevoTorneo("Apertura", 3);
            PruebasDatosEntidades.NuevoPalomar("Los Pinos", -34.5m);
            frmCenso censo = new frmCenso(torneo);
            censo.Show();
            object[] anillos = null;
            // Everything is done in the per-loft census form. With radioButton2 the range from 10
            // to 12 is added, and the ring grid then lists 10, 11 and 12. With radioButton1 the
            // single ring 11 is tried again.
            List<string> textos = Dialogos.Responder(() => Pulsar(censo, "btnNuevo"), Usuario(porPalomar =>
            {
                Dialogos.Control<RadioButton>(porPalomar, "radioButton2").Checked = true;
                Dialogos.Control<TextBox>(porPalomar, "txtAnilloDesde").Text = "10";
                Dialogos.Control<TextBox>(porPalomar, "txtAnilloHasta").Text = "12";
                Pulsar(porPalomar, "calnevikButton1");
                anillos = Tabla(porPalomar).Rows.Cast<DataGridViewRow>().Select(f => f.Cells[0].Value).ToArray();
                Dialogos.Control<RadioButton>(porPalomar, "radioButton1").Checked = true;
                Dialogos.Control<TextBox>(porPalomar, "txtAnillo").Text = "11";
                Pulsar(porPalomar, "calnevikButton1");
            }));
            Assert.Equal(new object[] { "10", "11", "12" }, anillos);
            // Trying ring 11 again gives the "already in the census for the loft" message, and the
            // census keeps three rows for the loft and tournament.
            Assert.Contains("ya se encuentra censada por el palomar", textos[1]);
            Assert.Equal(3L, Consultar("SELECT COUNT(*) FROM Censos WHERE IdTorneo = 1 AND IdPalomar = 1"));
            censo.Close();
        }

        [Fact]
        public void UnaCiudadSeGuardaConSuLatitudYLongitud()
        {
            frmAdmCiudades ciudades = new frmAdmCiudades(1);
            ciudades.Show();
            Pulsar(ciudades, "btnNuevo");
            Escribir(ciudades, "Parametro1", "Junín");
            Escribir(ciudades, "Parametro2", "34");
            Escribir(ciudades, "Parametro3", "75");
            // A value of 75 in Parametro3 is refused with the message about latitude minutes above
            // 60.
            List<string> textos = Dialogos.Responder(() => Pulsar(ciudades, "btnGuardarC"), Usuario(null));
            Assert.Contains("Los Minutos de la Latitud no pueden ser mayores a 60.", textos[1]);
            Escribir(ciudades, "Parametro3", "35");
            Escribir(ciudades, "Valor1", "60");
            // With 35 the save goes through, and the four typed values are stored in the single
            // Ciudades parameter.
            Dialogos.Responder(() => Pulsar(ciudades, "btnGuardarC"), Usuario(null));
            Parametro ciudad = AdmParametro.ObtenerParametroPorCampo("Nombre", "Ciudades").Single();
            Assert.Equal(new[] { "Junín", "34", "35", "60" }, new[] { ciudad.Parametro1, ciudad.Parametro2, ciudad.Parametro3, ciudad.Valor1 });
            ciudades.Close();
        }

        [Fact]
        public void LosVientosEditadosSeGuardan()
        {
            frmAdmVientos vientos = new frmAdmVientos();
            vientos.Show();
            DataGridView tabla = Tabla(vientos);
            // In the DataGridView, row 1 is IdViento 2 and row 4 is IdViento 5, going by the ids
            // the check reads. Cell 3 takes the adjustment and cell 4 takes the direction.
            tabla.Rows[1].Cells[3].Value = 12.5m;
            tabla.Rows[4].Cells[4].Value = "IZQUIERDA";
            // The current cell goes back to the first row before the save.
            tabla.CurrentCell = tabla.Rows[0].Cells[0];
            Dialogos.Responder(() => Pulsar(vientos, "btnGuardarC"));
            // IdViento 1 was not edited and keeps 0 DERECHA. IdViento 2 gets 12.5, and IdViento 5
            // changes its direction to IZQUIERDA.
            Assert.Equal("0 DERECHA|12.5 DERECHA|0 IZQUIERDA", Consultar("SELECT group_concat(Ajuste || ' ' || Direccion, '|') FROM Vientos WHERE IdViento IN (1, 2, 5)"));
            vientos.Close();
        }

        [Fact]
        public void ImprimirLosVientosEscribeLaTablaDeLaGrilla()
        {
            // The Resultados folder is created in the working directory before printing.
            Directory.CreateDirectory("Resultados");
            frmAdmVientos vientos = new frmAdmVientos();
            vientos.Show();
            string texto = PruebasResultados.Imprimir(vientos);
            Assert.Contains("Administración de vientos Carrera Desde Viento Desde Intensidad Ajuste Dirección Viento", texto);
            // Each grid row's cell values, joined with spaces and trimmed, must appear in the
            // printed text, so the output follows the grid row by row.
            Assert.All(Tabla(vientos).Rows.Cast<DataGridViewRow>(), fila => Assert.Contains(string.Join(" ", fila.Cells.Cast<DataGridViewCell>().Select(c => c.Value)).Trim(), texto));
            vientos.Close();
        }

        [Fact]
        public void LaFormulaSeArmaConLosOperadoresYUnNumero()
        {
            frmPuntosPersonalizados puntos = new frmPuntosPersonalizados();
            puntos.Show();
            Dialogos.Control<MaskedTextBox>(puntos, "maskedTextBox1").Text = "100";
            // Reading off the expected formula, these buttons give, in order: an opening
            // parenthesis, [DISTANCIA], a division, [CANTIPALOMAS], a closing parenthesis, a plus
            // sign, [CANTIPUESTOS], a minus sign, the number 100, a multiplication, and 100 again.
            foreach (int boton in new[] { 2, 8, 7, 9, 6, 5, 10, 4, 1, 3, 1 })
                Pulsar(puntos, "calnevikButton" + boton);
            Assert.Equal("([DISTANCIA]/[CANTIPALOMAS])+[CANTIPUESTOS]-100*100", Dialogos.Control<MaskedTextBox>(puntos, "txtFormula").Text);
            puntos.Close();
        }

        [Fact]
        public void LosPuntosPersonalizadosGuardadosSeVenAlVolver()
        {
            frmPuntosPersonalizados puntos = new frmPuntosPersonalizados();
            puntos.Show();
            // The value 5 goes into the field named txtNombreClub. After the form is reopened,
            // that value and the formula must reappear.
            Dialogos.Control<MaskedTextBox>(puntos, "txtNombreClub").Text = "5";
            Pulsar(puntos, "calnevikButton2");
            Pulsar(puntos, "calnevikButton8");
            Pulsar(puntos, "calnevikButton6");
            Dialogos.Responder(() => Pulsar(puntos, "btnGuardar"));
            puntos.Close();

            puntos = new frmPuntosPersonalizados();
            puntos.Show();
            Assert.Equal(new[] { "5", "([DISTANCIA])" }, new[] { Dialogos.Control<MaskedTextBox>(puntos, "txtNombreClub").Text, Dialogos.Control<MaskedTextBox>(puntos, "txtFormula").Text });
            // The reopened formula is extended by appending [CANTIPALOMAS] right after it. Saving
            // again writes the whole text into Valor2 of the PuntosPersonalizados parameter.
            Pulsar(puntos, "calnevikButton9");
            Dialogos.Responder(() => Pulsar(puntos, "btnGuardar"));
            Assert.Equal("([DISTANCIA])[CANTIPALOMAS]", Consultar("SELECT Valor2 FROM Parametros WHERE Parametro1 = 'PuntosPersonalizados'"));
            puntos.Close();
        }
    }
}
