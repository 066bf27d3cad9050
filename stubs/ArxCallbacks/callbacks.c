/*
 * Stands in for the native callbacks that the CAD modules (ARX) export to the manager UI
 * (SYBETO.UI.Manager's ARXCall* classes): Manager_CB_*. The build places this one library
 * under every module name the DllImports use (pm.arx, Plsman.arx, PflLeg.arx, PzvLegende.arx,
 * Houseman.arx, Hatchman.arx, Plineman.arx, Detailman.arx, Cmdman.arx); Shlineman.arx is the
 * same source built with SHLINE_MODULE, since that module's layer callbacks take a line type.
 * It also answers the three user32 calls of ARXCall (copied as user32.dll for Mono on Linux).
 *
 * Plain answers, no drawing: layer "0" until one is picked (the pick answers $CADHOST_LAYER,
 * default "0", and is kept for that element for the session), the document window and the
 * window under the pointer as the host names them, options saved, unit values accepted as
 * typed, picked legend distances fixed. Esc is the one the host saw pressed in its window.
 * Each call is logged on stderr.
 *
 * Marshalling under Mono on Linux: strings marked LPWStr arrive as UTF-16 (16-bit units,
 * not wchar_t); StringBuilder buffers with CharSet.Auto are UTF-8 (char).
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <stdint.h>

typedef uint16_t u16;

/* UTF-16 argument to UTF-8 (BMP only) for logging and parsing (pzv_callbacks.c uses it too). */
const char *utf8(const u16 *w, char *out, size_t max)
{
    size_t n = 0;
    if (!w) { out[0] = 0; return out; }
    for (; *w && n + 4 < max; w++) {
        u16 c = *w;
        if (c < 0x80) out[n++] = (char)c;
        else if (c < 0x800) { out[n++] = (char)(0xC0 | (c >> 6)); out[n++] = (char)(0x80 | (c & 0x3F)); }
        else { out[n++] = (char)(0xE0 | (c >> 12)); out[n++] = (char)(0x80 | ((c >> 6) & 0x3F)); out[n++] = (char)(0x80 | (c & 0x3F)); }
    }
    out[n] = 0;
    return out;
}

static int answer(char *s, int max, const char *value)
{
    if (!s || max <= 0) return 0;
    strncpy(s, value, (size_t)max - 1);
    s[max - 1] = 0;
    return 1;
}

#define LOG(...) (fprintf(stderr, "[cad] " __VA_ARGS__), fputc('\n', stderr), fflush(stderr))

/* ---- common to every module ---- */

/* The host's drawing window, as it names it in $CADHOST_DOCUMENT_WINDOW (none: NULL). */
void *Manager_CB_GetDocHWnd(void)
{
    const char *w = getenv("CADHOST_DOCUMENT_WINDOW");
    return w ? (void *)(uintptr_t)strtoull(w, NULL, 0) : NULL;
}

void Manager_CB_GetHelp(const u16 *helpKeyWord)
{
    char b[256];
    LOG("help topic '%s'", utf8(helpKeyWord, b, sizeof b));
}

/* Layers picked in this session, per element path (or "DefaultLayer.xxx" of a folder). */
static struct { char path[512]; char layer[128]; } picked[64];
static int npicked;

/* The entry of a path, npicked when it has none. */
static int find_picked(const char *path)
{
    int i;
    for (i = 0; i < npicked && strcmp(picked[i].path, path) != 0; i++)
        ;
    return i;
}

static const char *layer_of(const u16 *objectPath)
{
    char b[512];
    int i = find_picked(utf8(objectPath, b, sizeof b));
    return i < npicked ? picked[i].layer : "0";
}

static int pick_layer(const u16 *objectPath, char *s, int maxCount)
{
    char b[512];
    const char *layer = getenv("CADHOST_LAYER");
    int i;
    if (!layer || !*layer) layer = "0";
    i = find_picked(utf8(objectPath, b, sizeof b));
    if (i == npicked) {
        if (npicked < 64) npicked++; else i = 63;
        strcpy(picked[i].path, b);
    }
    strncpy(picked[i].layer, layer, sizeof picked[i].layer - 1);
    LOG("pick layer for '%s': %s", b, layer);
    return answer(s, maxCount, layer);
}

#ifdef SHLINE_MODULE
int Manager_CB_GetLayerName(const u16 *objectPath, const u16 *lineType, char *s, int maxCount)
{
    (void)lineType;
    return answer(s, maxCount, layer_of(objectPath));
}

int Manager_CB_GetLayerControlName(const u16 *objectPath, const u16 *lineType, char *s, int maxCount)
{
    (void)lineType;
    return pick_layer(objectPath, s, maxCount);
}
#else
int Manager_CB_GetLayerName(const u16 *objectPath, char *s, int maxCount)
{
    return answer(s, maxCount, layer_of(objectPath));
}

int Manager_CB_GetLayerControlName(const u16 *objectPath, char *s, int maxCount)
{
    return pick_layer(objectPath, s, maxCount);
}
#endif

int Manager_CB_SaveOptions(void)
{
    LOG("options saved");
    return 1;
}

void Manager_CB_SetImageFrame(int frame)
{
    LOG("image frame %s", frame ? "on" : "off");
}

void Manager_CB_SetReactor(int active)
{
    LOG("association reactor %s", active ? "on" : "off");
}

/* The value is taken as typed when it is a number; the units stay those asked for
 * (2 = decimal when none were given). Not a number: -1. */
int Manager_CB_GetLAUnits(const u16 *value, char *s, int maxCount, int unitsType, int units)
{
    char b[256], *end;
    (void)unitsType;
    utf8(value, b, sizeof b);
    strtod(b, &end);
    if (end == b || *end != 0) return -1;
    answer(s, maxCount, b);
    return units < 0 ? 2 : units;
}

/* ---- legend module (PzvLegende.arx): values picked in the drawing ---- */

int Manager_CB_GetPZVLegColumnDistance(char *s, int maxCount) { return answer(s, maxCount, "160.0"); }
int Manager_CB_GetPZVLegColumnLength(char *s, int maxCount) { return answer(s, maxCount, "450.0"); }
int Manager_CB_GetPZVLegBoxTextDistance(char *s, int maxCount) { return answer(s, maxCount, "5.0"); }
int Manager_CB_GetPZVLegBoxItemDistance(char *s, int maxCount) { return answer(s, maxCount, "5.0"); }
int Manager_CB_GetPZVLegHeaderBoxDistance(char *s, int maxCount) { return answer(s, maxCount, "10.0"); }
int Manager_CB_GetPZVLegBoxHeaderDistance(char *s, int maxCount) { return answer(s, maxCount, "10.0"); }
int Manager_CB_GetPZVLegTextHeight(char *s, int maxCount) { return answer(s, maxCount, "2.5"); }
int Manager_CB_GetPZVLegChapterNumberDistance(char *s, int maxCount) { return answer(s, maxCount, "10.0"); }

int Manager_CB_GetPZVLegBoxSize(char *sHeight, char *sWidth, int maxCount)
{
    return answer(sHeight, maxCount, "10.0") && answer(sWidth, maxCount, "20.0");
}

/* Text styles: the current one is kept ("Standard" when there is none). */
static int style(const u16 *old, char *s, int maxCount)
{
    char b[256];
    utf8(old, b, sizeof b);
    return answer(s, maxCount, b[0] ? b : "Standard");
}
int Manager_CB_GetPZVLegChapterTextStyle(const u16 *oldTextStyle, char *s, int maxCount) { return style(oldTextStyle, s, maxCount); }
int Manager_CB_GetPZVLegTextStyle(const u16 *oldTextStyle, char *s, int maxCount) { return style(oldTextStyle, s, maxCount); }

/* Layer keys and names are the same here. */
int Manager_CB_GetPZVLegLayerNameByKey(const u16 *layerKey, char *layerName, int maxCount)
{
    char b[256];
    return answer(layerName, maxCount, utf8(layerKey, b, sizeof b));
}
int Manager_CB_GetPZVLegLayerKeyByName(const u16 *layerName, char *layerKey, int maxCount)
{
    char b[256];
    return answer(layerKey, maxCount, utf8(layerName, b, sizeof b));
}

/* ---- user32 (ARXCall): no desktop windows; Esc as the host's window saw it ---- */

typedef struct { int x, y; } POINT;

/* The window under the mouse pointer is the host's to say (CadHost_SetWindowQuery). */
static void *(*windowUnderCursor)(void);
void CadHost_SetWindowQuery(void *(*query)(void)) { windowUnderCursor = query; }

int GetCursorPos(POINT *p) { if (p) { p->x = 0; p->y = 0; } return 1; }
void *WindowFromPoint(POINT p) { (void)p; return windowUnderCursor ? windowUnderCursor() : NULL; }

/* The host reports the keys pressed in its window (CadHost's keyboard message filter). */
static int escPressed;
void CadHost_KeyPressed(int vKey) { if (vKey == 27) escPressed = 1; }

/* Only Esc (27) is asked for: 0x8001 = down, and went down since the last call. */
short GetAsyncKeyState(int vKey)
{
    if (vKey != 27 || !escPressed) return 0;
    escPressed = 0;
    LOG("Esc pressed");
    return (short)0x8001;
}
