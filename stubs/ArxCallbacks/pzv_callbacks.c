/*
 * Stands in for the native callbacks that the plan-symbol module (Pzv.arx) exports to the
 * plan-symbol manager UI (SYBETO.UI.Pzv's ARXCallPzv): Pzv_CB_*. Compiled into the same library
 * as callbacks.c, placed under the module name Pzv.arx.
 *
 * Plain answers, no drawing: no document window, options saved, unit values accepted as typed,
 * layer key "0"; the pickers of the CAD dialogs (hatch, pattern, block, line type, balance class,
 * object and legend key) each pick one fixed name. Each call is logged on stderr.
 *
 * Marshalling under Mono on Linux: strings marked LPWStr arrive as UTF-16; StringBuilder buffers
 * with CharSet.Auto are UTF-8; bool is a 4-byte int.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <stdint.h>

typedef uint16_t u16;

/* UTF-16 to UTF-8, from callbacks.c (the same library). */
const char *utf8(const u16 *w, char *out, size_t max);

#define PZV_LOG(...) (fprintf(stderr, "[cad] " __VA_ARGS__), fputc('\n', stderr), fflush(stderr))

void Pzv_CB_SetDbPath(const u16 *dbPath)
{
    char b[1024];
    PZV_LOG("plan-symbol database is now '%s'", utf8(dbPath, b, sizeof b));
}

void Pzv_CB_DbModified(void)
{
    PZV_LOG("plan-symbol database modified");
}

void Pzv_CB_GetHelp(const u16 *helpKey)
{
    char b[256];
    PZV_LOG("help topic '%s'", utf8(helpKey, b, sizeof b));
}

void Pzv_CB_SetScale(const u16 *scale)
{
    char b[64];
    PZV_LOG("scale set to '%s'", utf8(scale, b, sizeof b));
}

void Pzv_CB_SetReactor(int reactorOn)
{
    PZV_LOG("reactor %s", reactorOn ? "on" : "off");
}

int Pzv_CB_SaveOptions(void)
{
    PZV_LOG("options saved");
    return 1;
}

void Pzv_CB_SaveLtxFile(const u16 *fileName)
{
    char b[1024];
    PZV_LOG("legend file '%s' saved", utf8(fileName, b, sizeof b));
}

void *Pzv_CB_GetDocHWnd(void)
{
    return NULL; /* no drawing window, so a drop never lands on one */
}

/* A number is taken as typed, in the current units (decimal, 2, when none are set yet); other text is refused. */
int Pzv_CB_GetLAUnits(const u16 *value, char *outValue, int maxCount, int unitsType, int currentUnits)
{
    char b[256], *end;
    (void)unitsType;
    utf8(value, b, sizeof b);
    strtod(b, &end);
    if (end == b || *end != 0 || !outValue || maxCount <= 0) return -1;
    strncpy(outValue, b, (size_t)maxCount - 1);
    outValue[maxCount - 1] = 0;
    return currentUnits < 0 ? 2 : currentUnits;
}

/* The CAD side's pickers (its dialogs over the drawing's tables) stand in with one fixed choice each. */
static int pzv_pick(const char *what, const u16 *arg, const char *choice, char *s, int maxCount)
{
    char b[1024];
    PZV_LOG("pick %s for '%s': %s", what, utf8(arg, b, sizeof b), choice);
    if (!s || maxCount <= (int)strlen(choice)) return 0;
    strcpy(s, choice);
    return 1;
}

int Pzv_CB_GetLayerControlKey(const u16 *objectPath, char *s, int maxCount)
{
    return pzv_pick("layer", objectPath, "0", s, maxCount);
}

int Pzv_CB_GetLTypeFile(const u16 *objectPath, char *sLTypeFile, char *sLType, int maxCount)
{
    if (!pzv_pick("line type file", objectPath, "acadiso.lin", sLTypeFile, maxCount)) return 0;
    return pzv_pick("line type", objectPath, "DASHED", sLType, maxCount);
}

int Pzv_CB_GetHatchName(const u16 *objectPath, char *s, int maxCount)
{
    return pzv_pick("hatch", objectPath, "ANSI31", s, maxCount);
}

int Pzv_CB_GetPlmName(const u16 *objectPath, char *s, int maxCount)
{
    return pzv_pick("line pattern", objectPath, "Zaun.plm", s, maxCount);
}

int Pzv_CB_GetBlockName(const u16 *objectPath, char *s, int maxCount)
{
    return pzv_pick("block", objectPath, "Baum", s, maxCount);
}

/* the id of a class in the system database's BilanzKlassen */
int Pzv_CB_GetBalanceClass(const u16 *balanceId, char *s, int maxCount)
{
    return pzv_pick("balance class", balanceId, "1", s, maxCount);
}

int Pzv_CB_GetObjectKey(const u16 *symbolId, char *s, int maxCount, int wizard)
{
    (void)wizard;
    return pzv_pick("object key", symbolId, "1000", s, maxCount);
}

/* the key of an entry (/$key$/) in the legend file, which stays the one given */
int Pzv_CB_GetLtxKey(char *sFileName, char *sLtxKey, int maxCount)
{
    PZV_LOG("pick legend key in '%s': 1", sFileName ? sFileName : "");
    if (!sLtxKey || maxCount < 2) return 0;
    strcpy(sLtxKey, "1");
    return 1;
}
