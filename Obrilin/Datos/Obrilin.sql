-- Base de datos de Obrilin (SQLite, detrás del reemplazo de SQL Server Compact).
-- Tipos: INT vuelve como Int32, BIT como Boolean, DECIMAL como Decimal, DATETIME como DateTime
-- (texto ISO 'AAAA-MM-DD HH:MM:SS'), FLOAT como Double y TEXT como String. Las relaciones entre
-- tablas son lógicas: no hay claves foráneas, porque el programa borra padres antes que hijos.

CREATE TABLE Palomares (IdPalomar INT PRIMARY KEY, Nombre TEXT, Direccion TEXT, Latitud DECIMAL(18,8),
  Longitud DECIMAL(18,8), Angulo DECIMAL(18,8), Distancia DECIMAL(18,4), FechaAlta DATETIME,
  FechaBaja DATETIME, Observaciones TEXT);

-- IdEstado: ACTIVO, CONCLUIDO o SUSPENDIDO; IdTipoCalculo: COORDENADAS o ROSAVIENTOS.
CREATE TABLE Torneos (IdTorneo INT PRIMARY KEY, IdEstado TEXT, IdTipoCalculo TEXT, Nombre TEXT, Ano INT,
  FechaInicio DATETIME, FechaFin DATETIME, IdTipoCompeticion INT, IdTipoPuntaje INT, IdTipoAjuste INT,
  IdTipoCenso INT);

CREATE TABLE Lineas (IdLinea INT PRIMARY KEY, IdTorneo INT, Nombre TEXT, Descripcion TEXT, IdTipoCompeticion INT);

CREATE TABLE SubLineas (IdSubLinea INT PRIMARY KEY, IdLinea INT, Nombre TEXT, Descripcion TEXT);

-- IdEstado: 1 PENDIENTE, 2 FINALIZADA, 3 SUSPENDIDA.
CREATE TABLE Carreras (IdCarrera INT PRIMARY KEY, IdTorneo INT, IdLinea INT, IdSubLinea INT, IdSuelta INT,
  Nombre TEXT, Descripcion TEXT, CantiPalomas INT, IdEstado INT, Observaciones TEXT, CantiPuestos INT);

CREATE TABLE Sueltas (IdSuelta INT PRIMARY KEY, FechaLargada DATETIME, HoraLargada DATETIME, Lugar TEXT,
  Latitud DECIMAL(18,8), Longitud DECIMAL(18,8), Distancia DECIMAL(18,8), Angulo DECIMAL(18,8), Observaciones TEXT,
  PuestaSol1erDia DATETIME, PuestaSol2doDia DATETIME, PuestaSol3erDia DATETIME, SalidaSol2doDia DATETIME,
  SalidaSol3erDia DATETIME, SalidaSol4toDia DATETIME, Sentido TEXT, VientoDesde TEXT, CarreraDesde TEXT,
  Intensidad TEXT, AnguloAjuste DECIMAL(18,8), FechaCierre DATETIME, HoraCierre DATETIME, FechaApertura DATETIME,
  HoraApertura DATETIME, MaximoCarreraAnormal INT, VueloMinimo DECIMAL(18,4));

CREATE TABLE Vientos (IdViento INT PRIMARY KEY, VientoDesde TEXT, CarreraDesde TEXT, Intensidad TEXT,
  Ajuste DECIMAL(18,4), Direccion TEXT, Cuadrante TEXT);

CREATE TABLE PalomarPorCarrera (IdPalomarPorCarrera INTEGER PRIMARY KEY AUTOINCREMENT, IdCarrera INT, IdPalomar INT,
  FechaCierre DATETIME, HoraCierre DATETIME, FechaApertura DATETIME, HoraApertura DATETIME, Desvio TEXT, Valor INT);

CREATE TABLE Marcadas (IdMarcada INT PRIMARY KEY, IdCarrera INT, NroAnilloGoma INT, NroPaloma INT, IdPalomar INT,
  FechaMarcada DATETIME, HoraMarcada DATETIME, CorreLimitado BIT, CorreEspecial BIT);

-- TipoResultado: el nombre del tipo de resultado, seguido de _SIN_PUNTOS en los puestos sin puntos.
CREATE TABLE Resultados (IdResultado INT PRIMARY KEY, IdTorneo INT, IdLinea INT, IdSubLinea INT, IdCarrera INT,
  IdSuelta INT, IdMarcada INT, TipoResultado TEXT, NroPuesto INT, Puntos INT, DistanciaRecorrida FLOAT,
  TiempoVuelo TEXT, Auxiliar TEXT, Velocidad FLOAT);

-- Codigo: '1' tabla de Ensenada, '2' tabla de Vicente López.
CREATE TABLE TablaDePuntajes (IdPuntaje INT PRIMARY KEY, Codigo TEXT, Puesto INT, Columna1 DECIMAL(18,4),
  Columna2 DECIMAL(18,4), Columna3 DECIMAL(18,4), Columna4 DECIMAL(18,4), Columna5 DECIMAL(18,4),
  Columna6 DECIMAL(18,4), Columna7 DECIMAL(18,4), Columna8 DECIMAL(18,4), Columna9 DECIMAL(18,4),
  Columna10 DECIMAL(18,4), Columna11 DECIMAL(18,4), Columna12 DECIMAL(18,4), Columna13 DECIMAL(18,4),
  Columna14 DECIMAL(18,4), Columna15 DECIMAL(18,4));

CREATE TABLE Bonificaciones (IdBonificacion INTEGER PRIMARY KEY AUTOINCREMENT, IdTorneo INT, Puesto TEXT,
  TipoBonificacion TEXT, Valor DECIMAL(18,4));

CREATE TABLE Censos (IdCenso INT PRIMARY KEY, NroPaloma INT, IdTorneo INT, IdPalomar INT);

CREATE TABLE Parametros (IdParametro INT PRIMARY KEY, Nombre TEXT, Parametro1 TEXT, Parametro2 TEXT,
  Parametro3 TEXT, Parametro4 TEXT, Idioma TEXT, Descripcion TEXT, Valor1 TEXT, Valor2 TEXT, Valor3 TEXT, Valor4 TEXT);

CREATE TABLE Usuarios (UserName TEXT PRIMARY KEY, Password TEXT, Nombre TEXT, Apellido TEXT, Rol INT,
  Activo BIT, IdPerfil INT);

CREATE TABLE Perfiles (IdPerfil INT PRIMARY KEY, Nombre TEXT, Descripcion TEXT, Activo BIT);

CREATE TABLE Roles (IdRol INT PRIMARY KEY, Nombre TEXT, Descripcion TEXT);

CREATE TABLE Provincias (IdProvincia INT PRIMARY KEY, Nombre TEXT, Descripcion TEXT, Activo BIT);

CREATE TABLE Departamentos (IdDepartamento INT PRIMARY KEY, IdProvincia INT, Nombre TEXT, Activo BIT);

CREATE TABLE LogErrores (IdLog INTEGER PRIMARY KEY AUTOINCREMENT, Fecha DATETIME, Usuario TEXT, Aplicacion TEXT,
  Tipo TEXT, TipoError TEXT, MensajePublico TEXT, Metodo TEXT, Parametros TEXT, MensajeInterno TEXT,
  DescripcionError TEXT, SP TEXT, Pila TEXT, PilaParametros TEXT, Resolucion TEXT, LinkPublico TEXT,
  LinkInterno TEXT, VersionOS TEXT, VersionFramework TEXT);

-- Vientos: cada combinación de viento desde y carrera desde (los 16 rumbos de Carrera.Cuadrantes)
-- con cada intensidad de Viento.IntensidadViento. MARCADOR DE POSICIÓN: ajuste neutro (0 grados,
-- DERECHA) hasta que el club cargue sus propios ajustes.
WITH r(i, n) AS (VALUES (0, 'NORTE'), (1, 'NOR_NOROESTE'), (2, 'NOROESTE'), (3, 'OESTE_NOROESTE'), (4, 'OESTE'),
  (5, 'OESTE_SUDOESTE'), (6, 'SUDOESTE'), (7, 'SUD_SUDOESTE'), (8, 'SUR'), (9, 'SUD_SUDESTE'), (10, 'SUDESTE'),
  (11, 'ESTE_SUDESTE'), (12, 'ESTE'), (13, 'ESTE_NORESTE'), (14, 'NORESTE'), (15, 'NOR_NORESTE')),
  f(j, n) AS (VALUES (0, 'FUERTE'), (1, 'REGULAR'), (2, 'LEVE'), (3, 'NULO'))
INSERT INTO Vientos (IdViento, VientoDesde, CarreraDesde, Intensidad, Ajuste, Direccion)
  SELECT (v.i * 16 + c.i) * 4 + f.j + 1, v.n, c.n, f.n, 0, 'DERECHA' FROM r v, r c, f ORDER BY 1;

-- Tablas de puntajes por puesto; la columna la elige la distancia de la carrera. MARCADOR DE
-- POSICIÓN: los valores (puestos restantes por número de columna) esperan los del club.
-- Ensenada: puestos 1 a 30, Columna1 a Columna15.
WITH RECURSIVE p(n) AS (SELECT 1 UNION ALL SELECT n + 1 FROM p WHERE n < 30)
INSERT INTO TablaDePuntajes (IdPuntaje, Codigo, Puesto, Columna1, Columna2, Columna3, Columna4, Columna5, Columna6,
  Columna7, Columna8, Columna9, Columna10, Columna11, Columna12, Columna13, Columna14, Columna15)
  SELECT n, '1', n, 31 - n, (31 - n) * 2, (31 - n) * 3, (31 - n) * 4, (31 - n) * 5, (31 - n) * 6, (31 - n) * 7,
    (31 - n) * 8, (31 - n) * 9, (31 - n) * 10, (31 - n) * 11, (31 - n) * 12, (31 - n) * 13, (31 - n) * 14,
    (31 - n) * 15 FROM p;
-- Vicente López: puestos 1 a 100, Columna1 a Columna11.
WITH RECURSIVE p(n) AS (SELECT 1 UNION ALL SELECT n + 1 FROM p WHERE n < 100)
INSERT INTO TablaDePuntajes (IdPuntaje, Codigo, Puesto, Columna1, Columna2, Columna3, Columna4, Columna5, Columna6,
  Columna7, Columna8, Columna9, Columna10, Columna11)
  SELECT 30 + n, '2', n, 101 - n, (101 - n) * 2, (101 - n) * 3, (101 - n) * 4, (101 - n) * 5, (101 - n) * 6,
    (101 - n) * 7, (101 - n) * 8, (101 - n) * 9, (101 - n) * 10, (101 - n) * 11 FROM p;

-- Usuario para entrar al programa. MARCADOR DE POSICIÓN: cambiar el usuario y la contraseña.
INSERT INTO Usuarios (UserName, Password, Nombre, Apellido, Rol, Activo, IdPerfil)
  VALUES ('admin', 'admin', 'Administrador', '', 1, 1, 1);
