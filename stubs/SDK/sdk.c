/* Plain stand-in for the commercial system's SDK library (libMGWServicios.so), a host program that is
   not rebuilt here. Exports the functions that 002_SDKCon/src/SDKC.cs declares, with its structs.
   fAbreEmpresa(folder) opens a company folder. Documents, movements, series/layers, characteristics,
   fields set and settlements are appended to <folder>/movimientos.txt, one line each, fields split by '|':
     DOC|id|concepto|serie|folio|fecha|cteProv|moneda|tipoCambio|importe|afecta      (fAltaDocumento)
     CARGOABONO|id|concepto|serie|folio|fecha|cteProv|moneda|tipoCambio|importe|afecta (fAltaDocumentoCargoAbono)
     DATODOC|idDoc|campo|valor          MOV|id|idDoc|consecutivo|producto|almacen|unidades|precio|referencia
     DATOMOV|idMov|campo|valor          CAPA|idMov|unidades|pedimento|agencia|tipoCambio|fechaPedimento
     CARACT|id|idMov|unidades|valor1    SALDO|concepto|serie|folio|conceptoPago|seriePago|folioPago|importe|moneda|fecha
   Ids and folios are computed from what that file holds. Suppliers and products are read from
   <folder>/proveedores.txt and <folder>/productos.txt: a first line naming the fields
   (e.g. CCODIGOCLIENTE|CRAZONSOCIAL|CTIPOCLIENTE|CBAJA, CCODIGOPRODUCTO|CIDPRODUCTO|CNOMBREPRODUCTO|CBANDMODINV),
   then one record per line. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>

typedef struct { double aFolio; int aNumMoneda; double aTipoCambio, aImporte, aDescuentoDoc1, aDescuentoDoc2;
  int aSistemaOrigen; char aCodConcepto[31], aSerie[12], aFecha[24], aCodigoCteProv[31]; int aAfecta;
  double aGasto1, aGasto2, aGasto3; } tDocumento;
typedef struct { int aConsecutivo; double aUnidades, aPrecio; char aCodProdSer[31], aCodAlmacen[31], aReferencia[21]; } tMovimiento;
typedef struct { double aUnidades; char aValorCaracteristica1[31]; } tCaracteristicas;
typedef struct { double aUnidades, aTipoCambio; char aPedimento[41], aAgencia[61], aFechaPedimento[24]; } tSeriesCapas;
typedef struct { char aCodConcepto[31], aSerie[12]; double aFolio; } RegLLaveDoc;

enum { E_EMPRESA = 1, E_RUTA, E_PROV, E_PROD, E_DOC, E_FOLIO, E_EDICION, E_ARCHIVO, E_FIN, E_CAMPO, E_MOV };
static const char *mensajes[] = { "", "No hay una empresa abierta", "La ruta de la empresa no existe",
  "El cliente/proveedor no existe", "El producto no existe", "El documento no existe", "El folio ya existe en el concepto",
  "No hay documento o movimiento en edicion", "No se pudo escribir movimientos.txt", "No hay mas registros",
  "El campo no existe", "El movimiento no existe" };

static char empresa[1024];
static int docActual, movActual;

typedef struct { char *buf; char **lin; int n, cur; } tabla;
static tabla ctes, prods;

static char *ruta(const char *archivo) {
  static char r[1200];
  snprintf(r, sizeof r, "%s/%s", empresa, archivo);
  return r;
}

static char *trim(char *s) {
  size_t n = strlen(s);
  while (n && (s[n - 1] == ' ' || s[n - 1] == '\r')) s[--n] = 0;
  while (*s == ' ') s++;
  return s;
}

/* Splits line s (modified) on '|' into f; returns the number of fields. */
static int partir(char *s, char **f, int max) {
  int n = 0;
  f[n++] = s;
  for (; *s && n < max; s++) if (*s == '|') { *s = 0; f[n++] = s + 1; }
  return n;
}

/* Calls fn on every line of movimientos.txt (split into fields). */
static void recorrer(void (*fn)(char **f, int n, void *ctx), void *ctx) {
  char linea[4096], *f[16];
  FILE *a = fopen(ruta("movimientos.txt"), "r");
  if (!a) return;
  while (fgets(linea, sizeof linea, a)) {
    linea[strcspn(linea, "\r\n")] = 0;
    fn(f, partir(linea, f, 16), ctx);
  }
  fclose(a);
}

typedef struct { const char *tipo1, *tipo2; int max; } cMax;
static void maxId(char **f, int n, void *c) {
  cMax *m = c;
  if (n > 1 && (!strcmp(f[0], m->tipo1) || !strcmp(f[0], m->tipo2)) && atoi(f[1]) > m->max) m->max = atoi(f[1]);
}
static int siguienteId(const char *t1, const char *t2) { cMax m = { t1, t2, 0 }; recorrer(maxId, &m); return m.max + 1; }

typedef struct { const char *concepto, *serie; double folio; int hay; } cDoc;
/* Largest folio of a concept (and serie) in hay; with folio set, hay tells whether that document exists. */
static void buscaDoc(char **f, int n, void *c) {
  cDoc *d = c;
  if (n < 5 || (strcmp(f[0], "DOC") && strcmp(f[0], "CARGOABONO")) || strcmp(f[2], d->concepto)) return;
  if (d->serie && strcmp(f[3], d->serie)) return;
  if (d->folio > 0) { if (atof(f[4]) == d->folio) d->hay = 1; }
  else if (atof(f[4]) > d->hay) d->hay = (int)atof(f[4]);
}

static void escribe(FILE *a, const char *v) {
  for (; *v; v++) {
    if (*v == '\n') fputs("\\n", a);
    else if (*v == '|') fputc('/', a);
    else if (*v != '\r') fputc(*v, a);
  }
}

/* Appends one record: tipo, then the fields given as strings. */
static int agrega(const char *tipo, int n, const char **v) {
  FILE *a = fopen(ruta("movimientos.txt"), "a");
  if (!a) return E_ARCHIVO;
  fputs(tipo, a);
  for (int i = 0; i < n; i++) { fputc('|', a); escribe(a, v[i]); }
  fputc('\n', a);
  fclose(a);
  return 0;
}

static const char *num(double d) {
  static char b[8][40]; static int k;
  k = (k + 1) % 8;
  snprintf(b[k], 40, "%.10g", d);
  return b[k];
}

static void cerrarTabla(tabla *t) { free(t->buf); free(t->lin); memset(t, 0, sizeof *t); }

static int abrirTabla(tabla *t, const char *archivo) {
  cerrarTabla(t);
  if (!empresa[0]) return E_EMPRESA;
  FILE *a = fopen(ruta(archivo), "r");
  if (!a) return E_ARCHIVO;
  fseek(a, 0, SEEK_END); long tam = ftell(a); rewind(a);
  t->buf = malloc(tam + 1);
  tam = fread(t->buf, 1, tam, a); t->buf[tam] = 0;
  fclose(a);
  t->lin = malloc(sizeof(char *) * (tam / 2 + 2));
  for (char *s = strtok(t->buf, "\r\n"); s; s = strtok(NULL, "\r\n")) t->lin[t->n++] = s;
  t->cur = 1;
  return t->n > 1 ? 0 : E_FIN;
}

/* Copies field campo of record fila (0 = current) into v; returns 0 or an error code. */
static int leeCampo(tabla *t, int fila, const char *campo, char *v, int len) {
  char enc[4096], reg[4096], *fe[64], *fr[64];
  if (!t->lin || t->cur >= t->n) return E_FIN;
  snprintf(enc, sizeof enc, "%s", t->lin[0]);
  snprintf(reg, sizeof reg, "%s", t->lin[fila ? fila : t->cur]);
  int ne = partir(enc, fe, 64), nr = partir(reg, fr, 64);
  for (int i = 0; i < ne; i++)
    if (!strcasecmp(trim(fe[i]), campo)) {
      snprintf(v, len, "%s", i < nr ? fr[i] : "");
      return 0;
    }
  return E_CAMPO;
}

/* Whether a record of archivo has codigo (trimmed) in field campo. */
static int existe(const char *archivo, const char *campo, const char *codigo) {
  tabla t = { 0 }; char v[256], c[64];
  snprintf(c, sizeof c, "%s", codigo);
  int hay = 0;
  if (abrirTabla(&t, archivo) == 0)
    for (int i = 1; i < t.n && !hay; i++) hay = leeCampo(&t, i, campo, v, sizeof v) == 0 && !strcmp(trim(v), trim(c));
  cerrarTabla(&t);
  return hay;
}

int fInicializaSDK(void) { return 0; }
int fSetNombrePAQ(const char *nombre) { return 0; }
int fInicioSesionSDK(const char *u, const char *c) { return 0; }
int fInicioSesionSDKCONTPAQi(const char *u, const char *c) { return 0; }

void fCierraEmpresa(void) { empresa[0] = 0; docActual = movActual = 0; cerrarTabla(&ctes); cerrarTabla(&prods); }
void fTerminaSDK(void) { fCierraEmpresa(); }

int fAbreEmpresa(const char *dir) {
  struct stat st;
  char r[1024];
  snprintf(r, sizeof r, "%s", dir);
  for (char *p = r; *p; p++) if (*p == '\\') *p = '/';
  if (stat(r, &st) || !S_ISDIR(st.st_mode)) return E_RUTA;
  fCierraEmpresa();
  strcpy(empresa, r);
  return 0;
}

void fError(int num, char *msg, int len) {
  if (num > 0 && num < (int)(sizeof mensajes / sizeof *mensajes)) snprintf(msg, len, "%s", mensajes[num]);
  else snprintf(msg, len, "Error %d del SDK", num);
}

int fSiguienteFolio(const char *concepto, char *serie, double *folio) {
  char c[64];
  if (!empresa[0]) return E_EMPRESA;
  snprintf(c, sizeof c, "%s", concepto);
  cDoc d = { trim(c), NULL, 0, 0 };
  recorrer(buscaDoc, &d);
  serie[0] = 0;
  *folio = d.hay + 1;
  return 0;
}

static int altaDoc(const char *tipo, tDocumento *doc, int *id) {
  char c[64], s[16], p[64];
  if (!empresa[0]) return E_EMPRESA;
  snprintf(c, sizeof c, "%s", doc->aCodConcepto); snprintf(s, sizeof s, "%s", doc->aSerie);
  snprintf(p, sizeof p, "%s", doc->aCodigoCteProv);
  if (!existe("proveedores.txt", "CCODIGOCLIENTE", p)) return E_PROV;
  cDoc d = { trim(c), trim(s), doc->aFolio, 0 };
  if (doc->aFolio <= 0) { recorrer(buscaDoc, &d); doc->aFolio = d.hay + 1; }
  else { recorrer(buscaDoc, &d); if (d.hay) return E_FOLIO; }
  *id = siguienteId("DOC", "CARGOABONO");
  const char *v[] = { num(*id), d.concepto, d.serie, num(doc->aFolio), doc->aFecha, trim(p), num(doc->aNumMoneda),
    num(doc->aTipoCambio), num(doc->aImporte), num(doc->aAfecta) };
  int r = agrega(tipo, 10, v);
  if (!r) { docActual = *id; movActual = 0; }
  return r;
}

int fAltaDocumento(int *id, tDocumento *doc) { return altaDoc("DOC", doc, id); }
int fAltaDocumentoCargoAbono(tDocumento *doc) { int id; return altaDoc("CARGOABONO", doc, &id); }

int fEditarDocumento(void) { return docActual ? 0 : E_EDICION; }
int fGuardaDocumento(void) { return docActual ? 0 : E_EDICION; }
int fDesbloqueaDocumento(void) { return docActual ? 0 : E_EDICION; }
int fSetDatoDocumento(const char *campo, const char *valor) {
  if (!docActual) return E_EDICION;
  const char *v[] = { num(docActual), campo, valor };
  return agrega("DATODOC", 3, v);
}

typedef struct { int id, hay; } cId;
static void buscaId(char **f, int n, void *c) {
  cId *b = c;
  if (n > 1 && (!strcmp(f[0], "DOC") || !strcmp(f[0], "CARGOABONO")) && atoi(f[1]) == b->id) b->hay = 1;
}
static void buscaMov(char **f, int n, void *c) {
  cId *b = c;
  if (n > 1 && !strcmp(f[0], "MOV") && atoi(f[1]) == b->id) b->hay = 1;
}

int fAltaMovimiento(int idDoc, int *idMov, tMovimiento *m) {
  char p[64], a[64];
  if (!empresa[0]) return E_EMPRESA;
  cId b = { idDoc, 0 };
  recorrer(buscaId, &b);
  if (!b.hay) return E_DOC;
  snprintf(p, sizeof p, "%s", m->aCodProdSer); snprintf(a, sizeof a, "%s", m->aCodAlmacen);
  if (!existe("productos.txt", "CCODIGOPRODUCTO", p)) return E_PROD;
  *idMov = siguienteId("MOV", "CARACT");
  const char *v[] = { num(*idMov), num(idDoc), num(m->aConsecutivo), trim(p), trim(a), num(m->aUnidades), num(m->aPrecio), m->aReferencia };
  int r = agrega("MOV", 8, v);
  if (!r) movActual = *idMov;
  return r;
}

int fAltaMovimientoSeriesCapas(int idMov, tSeriesCapas *s) {
  if (!empresa[0]) return E_EMPRESA;
  cId b = { idMov, 0 };
  recorrer(buscaMov, &b);
  if (!b.hay) return E_MOV;
  const char *v[] = { num(idMov), num(s->aUnidades), s->aPedimento, s->aAgencia, num(s->aTipoCambio), s->aFechaPedimento };
  return agrega("CAPA", 6, v);
}

int fAltaMovimientoCaracteristicas(int idMov, int *id, tCaracteristicas *c) {
  if (!empresa[0]) return E_EMPRESA;
  cId b = { idMov, 0 };
  recorrer(buscaMov, &b);
  if (!b.hay) return E_MOV;
  *id = siguienteId("MOV", "CARACT");
  const char *v[] = { num(*id), num(idMov), num(c->aUnidades), c->aValorCaracteristica1 };
  return agrega("CARACT", 4, v);
}

int fEditarMovimiento(void) { return movActual ? 0 : E_EDICION; }
int fGuardaMovimiento(void) { return movActual ? 0 : E_EDICION; }
int fSetDatoMovimiento(const char *campo, const char *valor) {
  if (!movActual) return E_EDICION;
  const char *v[] = { num(movActual), campo, valor };
  return agrega("DATOMOV", 3, v);
}

int fSaldarDocumento(RegLLaveDoc *aPagar, RegLLaveDoc *pago, double importe, int moneda, const char *fecha) {
  char c1[64], s1[16], c2[64], s2[16];
  if (!empresa[0]) return E_EMPRESA;
  snprintf(c1, sizeof c1, "%s", aPagar->aCodConcepto); snprintf(s1, sizeof s1, "%s", aPagar->aSerie);
  snprintf(c2, sizeof c2, "%s", pago->aCodConcepto); snprintf(s2, sizeof s2, "%s", pago->aSerie);
  cDoc d1 = { trim(c1), trim(s1), aPagar->aFolio, 0 }, d2 = { trim(c2), trim(s2), pago->aFolio, 0 };
  recorrer(buscaDoc, &d1); recorrer(buscaDoc, &d2);
  if (!d1.hay || !d2.hay) return E_DOC;
  const char *v[] = { d1.concepto, d1.serie, num(aPagar->aFolio), d2.concepto, d2.serie, num(pago->aFolio), num(importe), num(moneda), fecha };
  return agrega("SALDO", 9, v);
}

/* Stock of a product in a warehouse up to a date (yyyyMMdd documents): units of its movements and
   their series/layers, or of the characteristics whose value is valor1. */
typedef struct { const char *prod, *alm, *valor1; long fecha; double exist; int docs[4096], nd, movs[4096], nm; } cExist;
static void sumaExist(char **f, int n, void *c) {
  cExist *e = c;
  int i;
  if (!strcmp(f[0], "DOC") && n > 5 && atol(f[5]) <= e->fecha && e->nd < 4096) e->docs[e->nd++] = atoi(f[1]);
  else if (!strcmp(f[0], "MOV") && n > 6 && !strcmp(f[4], e->prod) && !strcmp(f[5], e->alm)) {
    for (i = 0; i < e->nd && e->docs[i] != atoi(f[2]); i++);
    if (i == e->nd || e->nm >= 4096) return;
    e->movs[e->nm++] = atoi(f[1]);
    if (!e->valor1) e->exist += atof(f[6]);
  } else if ((!strcmp(f[0], "CAPA") && !e->valor1 && n > 2) || (!strcmp(f[0], "CARACT") && e->valor1 && n > 4 && !strcmp(f[4], e->valor1))) {
    int mov = atoi(f[!strcmp(f[0], "CAPA") ? 1 : 2]);
    for (i = 0; i < e->nm && e->movs[i] != mov; i++);
    if (i < e->nm) e->exist += atof(f[!strcmp(f[0], "CAPA") ? 2 : 3]);
  }
}

int fRegresaExistenciaCaracteristicas(const char *prod, const char *alm, const char *anio, const char *mes, const char *dia,
    const char *v1, const char *v2, const char *v3, double *exist) {
  static cExist e;
  char p[64], a[64];
  if (!empresa[0]) return E_EMPRESA;
  snprintf(p, sizeof p, "%s", prod); snprintf(a, sizeof a, "%s", alm);
  if (!existe("productos.txt", "CCODIGOPRODUCTO", p)) return E_PROD;
  memset(&e, 0, sizeof e);
  e.prod = trim(p); e.alm = trim(a); e.valor1 = v1; e.fecha = atol(anio) * 10000 + atol(mes) * 100 + atol(dia);
  recorrer(sumaExist, &e);
  *exist = e.exist;
  return 0;
}

int fRegresaExistencia(const char *prod, const char *alm, const char *anio, const char *mes, const char *dia, double *exist) {
  return fRegresaExistenciaCaracteristicas(prod, alm, anio, mes, dia, NULL, NULL, NULL, exist);
}

static int posPrimer(tabla *t, const char *archivo) { return abrirTabla(t, archivo); }
static int posSiguiente(tabla *t) { if (!t->lin || t->cur >= t->n) return E_FIN; t->cur++; return 0; }
static int posEOF(tabla *t) { return !t->lin || t->cur >= t->n; }

int fPosPrimerCteProv(void) { return posPrimer(&ctes, "proveedores.txt"); }
int fPosSiguienteCteProv(void) { return posSiguiente(&ctes); }
int fPosEOFCteProv(void) { return posEOF(&ctes); }
int fLeeDatoCteProv(const char *campo, char *v, int len) { return leeCampo(&ctes, 0, campo, v, len); }
int fPosPrimerProducto(void) { return posPrimer(&prods, "productos.txt"); }
int fPosSiguienteProducto(void) { return posSiguiente(&prods); }
int fPosEOFProducto(void) { return posEOF(&prods); }
int fLeeDatoProducto(const char *campo, char *v, int len) { return leeCampo(&prods, 0, campo, v, len); }
