/*
 * Sustituto de la extension CR-SQLite (no se puede compilar aqui). Extension cargable de SQLite que ofrece
 * lo que llama el codigo de Evdero: crsql_site_id() y la tabla crsql_site_id (una fila, ordinal 0, BLOB de
 * 16 bytes), crsql_as_crr, crsql_begin_alter, crsql_commit_alter, crsql_finalize y crsql_changes.
 * Las altas y cambios locales de una tabla CRR se anotan en crsql_clock con el site id de esta base y un
 * db_version creciente; un cambio insertado en crsql_changes con otro site id escribe esa columna en la fila
 * de esa clave primaria. No resuelve conflictos: solo hace las veces del motor.
 */
#include <sqlite3ext.h>
SQLITE_EXTENSION_INIT1

#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct {
  int aplicando; /* 1 mientras se escribe un cambio remoto: los triggers locales no lo anotan */
} Estado;

static const char *ESQUEMA =
    "CREATE TABLE IF NOT EXISTS crsql_site_id (site_id BLOB NOT NULL, ordinal INTEGER PRIMARY KEY);"
    "INSERT INTO crsql_site_id (site_id, ordinal) SELECT randomblob(16), 0 "
    "  WHERE NOT EXISTS (SELECT 1 FROM crsql_site_id WHERE ordinal = 0);"
    "CREATE TABLE IF NOT EXISTS crsql_crrs (tbl TEXT PRIMARY KEY);"
    "CREATE TABLE IF NOT EXISTS crsql_clock (tbl TEXT NOT NULL, pk BLOB NOT NULL, cid TEXT NOT NULL, val ANY,"
    "  col_version INTEGER NOT NULL, db_version INTEGER NOT NULL, site_id BLOB NOT NULL, seq INTEGER NOT NULL,"
    "  PRIMARY KEY (tbl, pk, cid));"
    "CREATE VIEW IF NOT EXISTS crsql_changes AS SELECT tbl AS \"table\", pk, cid, val, col_version, db_version,"
    "  site_id, 1 AS cl, seq FROM crsql_clock;"
    "CREATE TRIGGER IF NOT EXISTS crsql_changes_insertar INSTEAD OF INSERT ON crsql_changes BEGIN"
    "  SELECT crsql_aplicar(NEW.\"table\", NEW.pk, NEW.cid, NEW.val, NEW.col_version, NEW.db_version,"
    "    NEW.site_id, NEW.seq);"
    "END;";

/* ---- Empaquetado de la clave primaria: por valor, 1 byte de tipo y luego sus bytes. ---- */

typedef struct {
  unsigned char *datos;
  int largo, capacidad;
} Bufer;

static int agregar(Bufer *b, const void *datos, int largo) {
  if (b->largo + largo > b->capacidad) {
    int nueva = (b->capacidad + largo) * 2 + 16;
    unsigned char *d = sqlite3_realloc(b->datos, nueva);
    if (!d) return 0;
    b->datos = d;
    b->capacidad = nueva;
  }
  memcpy(b->datos + b->largo, datos, largo);
  b->largo += largo;
  return 1;
}

static int agregarEntero(Bufer *b, sqlite3_uint64 v, int bytes) {
  unsigned char t[8];
  for (int i = 0; i < bytes; i++) t[i] = (unsigned char)(v >> (8 * (bytes - 1 - i)));
  return agregar(b, t, bytes);
}

static sqlite3_uint64 leerEntero(const unsigned char *p, int bytes) {
  sqlite3_uint64 v = 0;
  for (int i = 0; i < bytes; i++) v = (v << 8) | p[i];
  return v;
}

static void empacar(sqlite3_context *ctx, int argc, sqlite3_value **argv) {
  Bufer b = {0};
  for (int i = 0; i < argc; i++) {
    int tipo = sqlite3_value_type(argv[i]);
    unsigned char t = (unsigned char)tipo;
    int ok = agregar(&b, &t, 1);
    if (tipo == SQLITE_INTEGER) {
      ok = ok && agregarEntero(&b, (sqlite3_uint64)sqlite3_value_int64(argv[i]), 8);
    } else if (tipo == SQLITE_FLOAT) {
      double d = sqlite3_value_double(argv[i]);
      sqlite3_uint64 u;
      memcpy(&u, &d, 8);
      ok = ok && agregarEntero(&b, u, 8);
    } else if (tipo == SQLITE_TEXT || tipo == SQLITE_BLOB) {
      const void *p = tipo == SQLITE_TEXT ? (const void *)sqlite3_value_text(argv[i]) : sqlite3_value_blob(argv[i]);
      int n = sqlite3_value_bytes(argv[i]);
      ok = ok && agregarEntero(&b, (sqlite3_uint64)n, 4) && agregar(&b, p ? p : "", n);
    }
    if (!ok) {
      sqlite3_free(b.datos);
      sqlite3_result_error_nomem(ctx);
      return;
    }
  }
  sqlite3_result_blob(ctx, b.datos ? b.datos : (void *)"", b.largo, sqlite3_free);
}

/* Enlaza los valores empacados en pk a los parametros 1..n de la sentencia; devuelve cuantos enlazo o -1. */
static int enlazarClave(sqlite3_stmt *st, const unsigned char *p, int largo, int maximo) {
  int n = 0, pos = 0;
  while (pos < largo) {
    if (n >= maximo) return -1;
    int tipo = p[pos++];
    n++;
    if (tipo == SQLITE_INTEGER || tipo == SQLITE_FLOAT) {
      if (pos + 8 > largo) return -1;
      sqlite3_uint64 u = leerEntero(p + pos, 8);
      pos += 8;
      if (tipo == SQLITE_INTEGER) {
        sqlite3_bind_int64(st, n, (sqlite3_int64)u);
      } else {
        double d;
        memcpy(&d, &u, 8);
        sqlite3_bind_double(st, n, d);
      }
    } else if (tipo == SQLITE_TEXT || tipo == SQLITE_BLOB) {
      if (pos + 4 > largo) return -1;
      int m = (int)leerEntero(p + pos, 4);
      pos += 4;
      if (m < 0 || pos + m > largo) return -1;
      if (tipo == SQLITE_TEXT) sqlite3_bind_text(st, n, (const char *)p + pos, m, SQLITE_TRANSIENT);
      else sqlite3_bind_blob(st, n, p + pos, m, SQLITE_TRANSIENT);
      pos += m;
    } else if (tipo == SQLITE_NULL) {
      sqlite3_bind_null(st, n);
    } else {
      return -1;
    }
  }
  return n;
}

/* ---- Columnas de una tabla ---- */

typedef struct {
  char **nombres;
  int *esClave; /* orden en la clave primaria (1..), 0 si no es clave */
  int cantidad;
} Columnas;

static void liberarColumnas(Columnas *c) {
  for (int i = 0; i < c->cantidad; i++) sqlite3_free(c->nombres[i]);
  sqlite3_free(c->nombres);
  sqlite3_free(c->esClave);
  memset(c, 0, sizeof(*c));
}

static int leerColumnas(sqlite3 *db, const char *tabla, Columnas *c) {
  memset(c, 0, sizeof(*c));
  sqlite3_stmt *st;
  char *sql = sqlite3_mprintf("PRAGMA table_info(\"%w\")", tabla);
  int rc = sqlite3_prepare_v2(db, sql, -1, &st, 0);
  sqlite3_free(sql);
  if (rc != SQLITE_OK) return rc;
  while (sqlite3_step(st) == SQLITE_ROW) {
    c->nombres = sqlite3_realloc(c->nombres, sizeof(char *) * (c->cantidad + 1));
    c->esClave = sqlite3_realloc(c->esClave, sizeof(int) * (c->cantidad + 1));
    c->nombres[c->cantidad] = sqlite3_mprintf("%s", (const char *)sqlite3_column_text(st, 1));
    c->esClave[c->cantidad] = sqlite3_column_int(st, 5);
    c->cantidad++;
  }
  sqlite3_finalize(st);
  return c->cantidad > 0 ? SQLITE_OK : SQLITE_ERROR;
}

/* Lista "NEW."p1", NEW."p2"" (o sin prefijo) de las columnas clave, en el orden de la clave. */
static char *listaClave(Columnas *c, const char *prefijo) {
  char *lista = sqlite3_mprintf("");
  int primero = 1;
  for (int orden = 1; orden <= c->cantidad; orden++) {
    for (int i = 0; i < c->cantidad; i++) {
      if (c->esClave[i] != orden) continue;
      char *nueva = sqlite3_mprintf("%s%s%s\"%w\"", lista, primero ? "" : ", ", prefijo, c->nombres[i]);
      sqlite3_free(lista);
      lista = nueva;
      primero = 0;
    }
  }
  return lista;
}

static int ejecutar(sqlite3 *db, char *sql, char **error) {
  int rc = sqlite3_exec(db, sql, 0, 0, error);
  sqlite3_free(sql);
  return rc;
}

static int quitarTriggers(sqlite3 *db, const char *tabla, char **error) {
  int rc = ejecutar(db, sqlite3_mprintf("DROP TRIGGER IF EXISTS \"%w__crsql_alta\"", tabla), error);
  if (rc == SQLITE_OK) rc = ejecutar(db, sqlite3_mprintf("DROP TRIGGER IF EXISTS \"%w__crsql_cambio\"", tabla), error);
  return rc;
}

/* Crea los triggers que anotan en crsql_clock cada alta y cada columna cambiada de la tabla. */
static int crearTriggers(sqlite3 *db, const char *tabla, char **error) {
  Columnas c;
  if (leerColumnas(db, tabla, &c) != SQLITE_OK) {
    *error = sqlite3_mprintf("crsql: la tabla %s no existe", tabla);
    return SQLITE_ERROR;
  }
  char *claveNew = listaClave(&c, "NEW.");
  if (claveNew[0] == 0) {
    sqlite3_free(claveNew);
    liberarColumnas(&c);
    *error = sqlite3_mprintf("crsql: la tabla %s no tiene clave primaria", tabla);
    return SQLITE_ERROR;
  }
  const char *upsert =
      " ON CONFLICT (tbl, pk, cid) DO UPDATE SET val = excluded.val, col_version = col_version + 1,"
      " db_version = excluded.db_version, site_id = excluded.site_id, seq = excluded.seq;";
  char *alta = sqlite3_mprintf("");
  char *cambio = sqlite3_mprintf("");
  int columnasNoClave = 0;
  for (int i = 0; i < c.cantidad; i++) {
    if (c.esClave[i]) continue;
    columnasNoClave++;
    const char *fila =
        "INSERT INTO crsql_clock (tbl, pk, cid, val, col_version, db_version, site_id, seq)"
        " SELECT %Q, crsql_empacar(%s), %Q, NEW.\"%w\", 1,"
        " (SELECT ifnull(max(db_version), 0) + 1 FROM crsql_clock), crsql_site_id(), %d WHERE %s%s";
    char *a = sqlite3_mprintf(fila, tabla, claveNew, c.nombres[i], c.nombres[i], i, "1", upsert);
    char *condicion = sqlite3_mprintf("NEW.\"%w\" IS NOT OLD.\"%w\"", c.nombres[i], c.nombres[i]);
    char *u = sqlite3_mprintf(fila, tabla, claveNew, c.nombres[i], c.nombres[i], i, condicion, upsert);
    char *altaNueva = sqlite3_mprintf("%s%s", alta, a);
    char *cambioNuevo = sqlite3_mprintf("%s%s", cambio, u);
    sqlite3_free(a); sqlite3_free(u); sqlite3_free(condicion); sqlite3_free(alta); sqlite3_free(cambio);
    alta = altaNueva;
    cambio = cambioNuevo;
  }
  if (columnasNoClave == 0) {
    /* Tabla solo de clave: el alta se anota con la columna centinela "-1". */
    char *a = sqlite3_mprintf(
        "INSERT INTO crsql_clock (tbl, pk, cid, val, col_version, db_version, site_id, seq)"
        " SELECT %Q, crsql_empacar(%s), '-1', NULL, 1,"
        " (SELECT ifnull(max(db_version), 0) + 1 FROM crsql_clock), crsql_site_id(), 0 WHERE 1%s",
        tabla, claveNew, upsert);
    sqlite3_free(alta);
    alta = a;
  }
  int rc = quitarTriggers(db, tabla, error);
  if (rc == SQLITE_OK)
    rc = ejecutar(db, sqlite3_mprintf(
        "CREATE TRIGGER \"%w__crsql_alta\" AFTER INSERT ON \"%w\" WHEN crsql_aplicando() = 0 BEGIN %s END",
        tabla, tabla, alta), error);
  if (rc == SQLITE_OK && columnasNoClave > 0)
    rc = ejecutar(db, sqlite3_mprintf(
        "CREATE TRIGGER \"%w__crsql_cambio\" AFTER UPDATE ON \"%w\" WHEN crsql_aplicando() = 0 BEGIN %s END",
        tabla, tabla, cambio), error);
  if (rc == SQLITE_OK)
    rc = ejecutar(db, sqlite3_mprintf("INSERT OR IGNORE INTO crsql_crrs (tbl) VALUES (%Q)", tabla), error);
  sqlite3_free(alta);
  sqlite3_free(cambio);
  sqlite3_free(claveNew);
  liberarColumnas(&c);
  return rc;
}

/* ---- Funciones SQL ---- */

static void siteId(sqlite3_context *ctx, int argc, sqlite3_value **argv) {
  (void)argc; (void)argv;
  sqlite3_stmt *st;
  sqlite3 *db = sqlite3_context_db_handle(ctx);
  if (sqlite3_prepare_v2(db, "SELECT site_id FROM crsql_site_id WHERE ordinal = 0", -1, &st, 0) != SQLITE_OK) {
    sqlite3_result_error(ctx, sqlite3_errmsg(db), -1);
    return;
  }
  if (sqlite3_step(st) == SQLITE_ROW)
    sqlite3_result_blob(ctx, sqlite3_column_blob(st, 0), sqlite3_column_bytes(st, 0), SQLITE_TRANSIENT);
  else
    sqlite3_result_error(ctx, "crsql: sin site id", -1);
  sqlite3_finalize(st);
}

static void aplicando(sqlite3_context *ctx, int argc, sqlite3_value **argv) {
  (void)argc; (void)argv;
  sqlite3_result_int(ctx, ((Estado *)sqlite3_user_data(ctx))->aplicando);
}

static void comoCrr(sqlite3_context *ctx, int argc, sqlite3_value **argv) {
  (void)argc;
  char *error = 0;
  if (crearTriggers(sqlite3_context_db_handle(ctx), (const char *)sqlite3_value_text(argv[0]), &error) != SQLITE_OK) {
    sqlite3_result_error(ctx, error ? error : "crsql_as_crr fallo", -1);
    sqlite3_free(error);
    return;
  }
  sqlite3_result_text(ctx, "OK", -1, SQLITE_STATIC);
}

static void iniciarAlter(sqlite3_context *ctx, int argc, sqlite3_value **argv) {
  (void)argc;
  char *error = 0;
  if (quitarTriggers(sqlite3_context_db_handle(ctx), (const char *)sqlite3_value_text(argv[0]), &error) != SQLITE_OK) {
    sqlite3_result_error(ctx, error ? error : "crsql_begin_alter fallo", -1);
    sqlite3_free(error);
    return;
  }
  sqlite3_result_text(ctx, "OK", -1, SQLITE_STATIC);
}

static void finalizar(sqlite3_context *ctx, int argc, sqlite3_value **argv) {
  (void)argc; (void)argv;
  sqlite3_result_null(ctx);
}

/* Escribe un cambio remoto: la columna en la fila de esa clave primaria, y lo anota con su site id. */
static void aplicar(sqlite3_context *ctx, int argc, sqlite3_value **argv) {
  (void)argc;
  sqlite3 *db = sqlite3_context_db_handle(ctx);
  Estado *estado = sqlite3_user_data(ctx);
  const char *tabla = (const char *)sqlite3_value_text(argv[0]);
  const char *cid = (const char *)sqlite3_value_text(argv[2]);
  if (!tabla || !cid || sqlite3_value_type(argv[1]) != SQLITE_BLOB) {
    sqlite3_result_error(ctx, "crsql_changes: tabla, pk y cid son obligatorios", -1);
    return;
  }
  sqlite3_stmt *st;
  int registrada = 0;
  if (sqlite3_prepare_v2(db, "SELECT 1 FROM crsql_crrs WHERE tbl = ?", -1, &st, 0) == SQLITE_OK) {
    sqlite3_bind_text(st, 1, tabla, -1, SQLITE_TRANSIENT);
    registrada = sqlite3_step(st) == SQLITE_ROW;
    sqlite3_finalize(st);
  }
  Columnas c;
  if (!registrada || leerColumnas(db, tabla, &c) != SQLITE_OK) {
    char *m = sqlite3_mprintf("crsql_changes: %s no es una tabla CRR", tabla);
    sqlite3_result_error(ctx, m, -1);
    sqlite3_free(m);
    return;
  }
  int claves = 0, columnaValida = strcmp(cid, "-1") == 0;
  for (int i = 0; i < c.cantidad; i++) {
    if (c.esClave[i]) claves++;
    else if (strcmp(c.nombres[i], cid) == 0) columnaValida = 1;
  }
  if (!columnaValida) {
    liberarColumnas(&c);
    char *m = sqlite3_mprintf("crsql_changes: %s no tiene la columna %s", tabla, cid);
    sqlite3_result_error(ctx, m, -1);
    sqlite3_free(m);
    return;
  }
  char *clave = listaClave(&c, "");
  char *parametros = sqlite3_mprintf("?");
  for (int i = 1; i < claves; i++) {
    char *p = sqlite3_mprintf("%s, ?", parametros);
    sqlite3_free(parametros);
    parametros = p;
  }
  char *sql = strcmp(cid, "-1") == 0
      ? sqlite3_mprintf("INSERT OR IGNORE INTO \"%w\" (%s) VALUES (%s)", tabla, clave, parametros)
      : sqlite3_mprintf("INSERT INTO \"%w\" (%s, \"%w\") VALUES (%s, ?) ON CONFLICT (%s) DO UPDATE SET \"%w\" = excluded.\"%w\"",
                        tabla, clave, cid, parametros, clave, cid, cid);
  sqlite3_free(parametros);
  sqlite3_free(clave);
  liberarColumnas(&c);
  int rc = sqlite3_prepare_v2(db, sql, -1, &st, 0);
  sqlite3_free(sql);
  if (rc != SQLITE_OK) {
    sqlite3_result_error(ctx, sqlite3_errmsg(db), -1);
    return;
  }
  int enlazados = enlazarClave(st, sqlite3_value_blob(argv[1]), sqlite3_value_bytes(argv[1]), claves);
  if (enlazados != claves) {
    sqlite3_finalize(st);
    sqlite3_result_error(ctx, "crsql_changes: la pk no corresponde a la clave de la tabla", -1);
    return;
  }
  if (strcmp(cid, "-1") != 0) sqlite3_bind_value(st, claves + 1, argv[3]);
  estado->aplicando = 1;
  rc = sqlite3_step(st);
  estado->aplicando = 0;
  sqlite3_finalize(st);
  if (rc != SQLITE_DONE) {
    sqlite3_result_error(ctx, sqlite3_errmsg(db), -1);
    return;
  }
  rc = sqlite3_prepare_v2(db,
      "INSERT INTO crsql_clock (tbl, pk, cid, val, col_version, db_version, site_id, seq) VALUES (?, ?, ?, ?, ?, ?, ?, ?)"
      " ON CONFLICT (tbl, pk, cid) DO UPDATE SET val = excluded.val, col_version = excluded.col_version,"
      " db_version = excluded.db_version, site_id = excluded.site_id, seq = excluded.seq", -1, &st, 0);
  if (rc == SQLITE_OK) {
    for (int i = 0; i < 8; i++) sqlite3_bind_value(st, i + 1, argv[i]);
    rc = sqlite3_step(st) == SQLITE_DONE ? SQLITE_OK : SQLITE_ERROR;
    sqlite3_finalize(st);
  }
  if (rc != SQLITE_OK) {
    sqlite3_result_error(ctx, sqlite3_errmsg(db), -1);
    return;
  }
  sqlite3_result_null(ctx);
}

/* La base ya tiene el esquema de ESQUEMA: su ultimo objeto, el disparador de crsql_changes, existe. */
static int preparada(sqlite3 *db) {
  sqlite3_stmt *st;
  int hay = 0;
  if (sqlite3_prepare_v2(db, "SELECT 1 FROM sqlite_master WHERE type = 'trigger' AND name = 'crsql_changes_insertar'", -1, &st, 0) == SQLITE_OK) {
    hay = sqlite3_step(st) == SQLITE_ROW;
    sqlite3_finalize(st);
  }
  return hay;
}

#ifdef _WIN32
__declspec(dllexport)
#endif
int sqlite3_crsqlite_init(sqlite3 *db, char **error, const sqlite3_api_routines *api) {
  SQLITE_EXTENSION_INIT2(api);
  Estado *estado = sqlite3_malloc(sizeof(Estado));
  if (!estado) return SQLITE_NOMEM;
  estado->aplicando = 0;
  int rc = sqlite3_create_function_v2(db, "crsql_aplicando", 0, SQLITE_UTF8, estado, aplicando, 0, 0, sqlite3_free);
  if (rc == SQLITE_OK) rc = sqlite3_create_function(db, "crsql_site_id", 0, SQLITE_UTF8, 0, siteId, 0, 0);
  if (rc == SQLITE_OK) rc = sqlite3_create_function(db, "crsql_empacar", -1, SQLITE_UTF8 | SQLITE_DETERMINISTIC, 0, empacar, 0, 0);
  if (rc == SQLITE_OK) rc = sqlite3_create_function(db, "crsql_as_crr", 1, SQLITE_UTF8, 0, comoCrr, 0, 0);
  if (rc == SQLITE_OK) rc = sqlite3_create_function(db, "crsql_begin_alter", 1, SQLITE_UTF8, 0, iniciarAlter, 0, 0);
  if (rc == SQLITE_OK) rc = sqlite3_create_function(db, "crsql_commit_alter", 1, SQLITE_UTF8, 0, comoCrr, 0, 0);
  if (rc == SQLITE_OK) rc = sqlite3_create_function(db, "crsql_finalize", 0, SQLITE_UTF8, 0, finalizar, 0, 0);
  if (rc == SQLITE_OK) rc = sqlite3_create_function(db, "crsql_aplicar", 8, SQLITE_UTF8, estado, aplicar, 0, 0);
  /* Una conexion de solo lectura (EF la abre para ver si la base existe) usa el esquema que ya haya; una base ya
     preparada no se escribe, para que abrir una conexion mientras otra escribe no falle con "database is locked". */
  if (rc == SQLITE_OK && sqlite3_db_readonly(db, "main") != 1 && !preparada(db)) rc = sqlite3_exec(db, ESQUEMA, 0, 0, error);
  return rc;
}
