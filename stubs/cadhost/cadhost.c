/*
 * STAND-IN for the CAD host program (see cadhost.h). It keeps a drawing in memory and the
 * session state, prints commands and texts as "cadhost: ..." lines and reads interactive answers
 * one line each from the file named by CADHOST_INPUT, else from standard input. It is not the real
 * host; it only lets MegaDotNet.dll and its add-ins run.
 */
#include "cadhost.h"
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

/* ---------------------------------------------------------------- helpers */

void host_print(const char *fmt, ...)
{
    va_list ap;
    va_start(ap, fmt);
    fputs("cadhost: ", stdout);
    vfprintf(stdout, fmt, ap);
    fputc('\n', stdout);
    fflush(stdout);
    va_end(ap);
}

char *host_utf8(const uint16_t *s)
{
    size_t n = 0, o = 0;
    while (s && s[n])
        n++;
    char *r = malloc(n * 3 + 1);
    for (size_t i = 0; i < n; i++) {
        unsigned c = s[i];
        if (c < 0x80) {
            r[o++] = (char)c;
        } else if (c < 0x800) {
            r[o++] = (char)(0xC0 | c >> 6);
            r[o++] = (char)(0x80 | (c & 0x3F));
        } else {
            r[o++] = (char)(0xE0 | c >> 12);
            r[o++] = (char)(0x80 | (c >> 6 & 0x3F));
            r[o++] = (char)(0x80 | (c & 0x3F));
        }
    }
    r[o] = 0;
    return r;
}

static FILE *input;
static char *inputName; /* the CADHOST_INPUT input was opened from; another name opens that file */

int host_read_line(char *buf, int len)
{
    const char *name = getenv("CADHOST_INPUT");
    if (name && *name && (!inputName || strcmp(name, inputName) != 0)) {
        if (input && input != stdin)
            fclose(input);
        free(inputName);
        inputName = strdup(name);
        input = fopen(name, "r");
    } else if (!input && !inputName) {
        input = stdin;
    }
    if (!input)
        return 0;
    if (!fgets(buf, len, input))
        return 0;
    buf[strcspn(buf, "\r\n")] = 0;
    return 1;
}

/* ---------------------------------------------------------------- the drawing */

static ent_rec *ents;
static int nents, capents;
static uint32_t nextId = 1;

int host_payload_size(uint16_t type)
{
    switch (type & ~MT_ISINVISI) {
    case 1: case 15: return 180;               /* text line, text block */
    case 2: return 28;                         /* point */
    case 3: return 32;                         /* line */
    case 4: return 24;                         /* circle */
    case 5: return 40;                         /* circle arc */
    case 6: case 7: case 8: case 9: case 10: case 11: case 12: return 342; /* dimensions */
    case 13: return 12;                        /* spline (polygon) */
    case 16: return 20;                        /* macro */
    case 18: return 84;                        /* cross hatch */
    case 19: return 40;                        /* ellipse */
    case 20: return 56;                        /* ellipse arc */
    case 22: return 80;                        /* polyline */
    case 23: return 562;                       /* bitmap */
    case 24: return 64;                        /* mid line */
    case 26: return 84;                        /* dview */
    case 27: return 12;                        /* 3D object */
    case 32: return 286;                       /* embedded file */
    case 33: return 0;                         /* end of macro */
    case 38: return 80;                        /* rtf text */
    case 39: return 300;                       /* show object */
    default: return -1;
    }
}

ent_rec *host_find(uint32_t id)
{
    for (int i = 0; i < nents; i++)
        if (ents[i].id == id)
            return &ents[i];
    return NULL;
}

uint32_t host_new_id(void) { return nextId++; }
int host_count(void) { return nents; }
ent_rec *host_at(int i) { return &ents[i]; }

static void set_ecs(ent_rec *e, const _mat44 *ecs)
{
    memset(&e->ecs, 0, sizeof e->ecs);
    if (ecs)
        e->ecs = *ecs;
    else
        e->ecs.m[0] = e->ecs.m[5] = e->ecs.m[10] = e->ecs.m[15] = 1.0;
}

/* Stores a new entity, or replaces idPrev when that exists; returns the id, 0 on a bad type. */
uint32_t host_add(uint16_t type, const _attribs *attr, const void *data,
                  const _applic *appl, const _mat44 *ecs, uint32_t idPrev)
{
    int size = host_payload_size(type);
    if (size < 0)
        return 0;
    ent_rec *e = idPrev ? host_find(idPrev) : NULL;
    uint8_t *oldData = e ? e->data : NULL, *oldParts = e ? e->parts : NULL;
    if (!e) {
        if (nents == capents) {
            capents = capents ? capents * 2 : 16;
            ents = realloc(ents, capents * sizeof *ents);
        }
        e = &ents[nents++];
        e->id = nextId++;
    }
    e->type = type;
    memset(&e->attr, 0, sizeof e->attr);
    memset(&e->appl, 0, sizeof e->appl);
    if (attr)
        e->attr = *attr;
    if (appl)
        e->appl = *appl;
    set_ecs(e, ecs);
    e->size = size;
    e->data = calloc(1, size ? size : 1);
    if (data && size)
        memcpy(e->data, data, size);
    host_copy_parts(e);
    free(oldData);
    free(oldParts);
    return e->id;
}

EXPORT uint16_t DeleteEntity(uint32_t id)
{
    ent_rec *e = host_find(id);
    if (!e)
        return 0;
    free(e->data);
    free(e->parts);
    memmove(e, e + 1, (size_t)(&ents[nents] - (e + 1)) * sizeof *e);
    nents--;
    return 1;
}

/* ---------------------------------------------------------------- interface and start */

static uint64_t interfaceIF = 0x1F, interfacePtr = 0x2F;

EXPORT uint64_t GetInterfaceIF(void) { return interfaceIF; }
EXPORT uint64_t GetInterfacePtr(void) { return interfacePtr; }

EXPORT void InitializeInterface(uint64_t iface, uint64_t ptr)
{
    host_print("InitializeInterface %s", iface == interfaceIF && ptr == interfacePtr ? "ok" : "unknown handles");
}

static uint8_t wantInvisible;
EXPORT void WantInvisible(uint8_t f) { wantInvisible = f; }

static uint32_t interfaceRelease;
EXPORT uint32_t SetInterfaceRelease(uint32_t release)
{
    uint32_t old = interfaceRelease;
    interfaceRelease = release;
    return old;
}

/* The licence server of the stand-in always refuses. */
EXPORT uint32_t LicenseTerms(void) { return 0; }

/* Application ids: one per name, counting from 1. */
static char *applNames[256];
static int nAppl;

static uint16_t find_appl(const char *name)
{
    for (int i = 0; i < nAppl; i++)
        if (strcmp(applNames[i], name) == 0)
            return (uint16_t)(i + 1);
    return 0;
}

EXPORT uint16_t GetApplID(const uint16_t *name)
{
    char *n = host_utf8(name);
    uint16_t id = find_appl(n);
    free(n);
    return id;
}

EXPORT uint16_t MakeApplID(const uint16_t *name)
{
    char *n = host_utf8(name);
    uint16_t id = find_appl(n);
    if (id || nAppl == 256) {
        free(n);
        return id;
    }
    applNames[nAppl++] = n;
    return (uint16_t)nAppl;
}

/* ---------------------------------------------------------------- commands and feedback */

EXPORT void MegaCMD(const uint16_t *cmd)
{
    char *c = host_utf8(cmd);
    host_print("MegaCMD %s", c);
    free(c);
}

EXPORT void MouseHelp(const uint16_t *s1, const uint16_t *s2, uint16_t inv)
{
    char *a = host_utf8(s1), *b = host_utf8(s2);
    host_print("MouseHelp %s | %s | %u", a, b, inv);
    free(a);
    free(b);
}

EXPORT void SetFuncText(const uint16_t *s)
{
    char *c = host_utf8(s);
    host_print("SetFuncText %s", c);
    free(c);
}

EXPORT void StatusClear(void) { host_print("StatusClear"); }
EXPORT void UpdateScreen(uint16_t chkTime) { host_print("UpdateScreen %u", chkTime); }

static int invertChanged;
EXPORT void InvertChanged(void) { invertChanged++; host_print("InvertChanged"); }

/* No window events are pending in the stand-in. */
EXPORT int DoWinEvents(void) { return 0; }

/* A function is available while no macro is being invoked; the stand-in never runs one. */
EXPORT uint32_t FuncAvail(uint32_t num, uint32_t flags) { (void)num; (void)flags; return 1; }

static int snapMode;
EXPORT int SetSnapMode(int mode)
{
    int old = snapMode;
    snapMode = mode;
    return old;
}

EXPORT void DrawInvID(uint32_t id, int16_t stl, int32_t rgb, int16_t wid)
{
    host_print("DrawInvID %u %d %08x %d%s", id, stl, (uint32_t)rgb, wid, host_find(id) ? "" : " (no such entity)");
}

EXPORT void *SetParent(void *child, void *parent)
{
    host_print("SetParent %s", parent ? "host window" : "no host window");
    (void)child;
    return NULL;
}

/* Maps a packed colour to the nearest of the 16 basic colours (index 0-15). */
EXPORT int RGBtoMCcol(uint32_t rgb)
{
    static const uint8_t basic[16][3] = {
        {0, 0, 0}, {0, 0, 128}, {0, 128, 0}, {0, 128, 128}, {128, 0, 0}, {128, 0, 128},
        {128, 128, 0}, {192, 192, 192}, {128, 128, 128}, {0, 0, 255}, {0, 255, 0},
        {0, 255, 255}, {255, 0, 0}, {255, 0, 255}, {255, 255, 0}, {255, 255, 255}};
    int r = rgb & 0xFF, g = rgb >> 8 & 0xFF, b = rgb >> 16 & 0xFF, best = 0;
    long bestD = -1;
    for (int i = 0; i < 16; i++) {
        long d = (long)(r - basic[i][0]) * (r - basic[i][0]) + (long)(g - basic[i][1]) * (g - basic[i][1])
               + (long)(b - basic[i][2]) * (b - basic[i][2]);
        if (bestD < 0 || d < bestD) {
            bestD = d;
            best = i;
        }
    }
    return best;
}

/* ---------------------------------------------------------------- session state */

static int mod2D, selectMode, multiWindow, obj2D, ftree, para3DStored;
EXPORT void SetMod2D(uint16_t m) { mod2D = m != 0; }
EXPORT int GetMod2D(void) { return mod2D; }
EXPORT int IsMod2D(void) { return mod2D; }
EXPORT int GetSelectMode(void) { return selectMode; }
EXPORT int GetModMultiWindw(void) { return multiWindow; }
EXPORT void Set0Ucs(void) { host_print("Set0Ucs"); }
EXPORT void EnableObj2D(uint8_t f) { obj2D = f != 0; host_print("EnableObj2D %d", obj2D); }
EXPORT int EnableFtree(uint32_t f) { ftree = f != 0; return 1; }
EXPORT void Para3D_Store(void) { para3DStored++; host_print("Para3D_Store"); }

static int saveCount;
EXPORT int GetSavecount(void) { return saveCount; }
EXPORT void savecount(void) { saveCount++; }
EXPORT void ResetSavecount(void) { saveCount = 0; }

/* Removes entities whose type cannot be drawn (payload of unknown size); returns the count. */
EXPORT uint32_t CleanUp(uint32_t options, double eps)
{
    uint32_t n = 0;
    for (int i = nents - 1; i >= 0; i--)
        if (host_payload_size(ents[i].type) < 0 && DeleteEntity(ents[i].id))
            n++;
    host_print("CleanUp %u %g: %u removed", options, eps, n);
    return n;
}

EXPORT void ObjToIGS(const uint16_t *fname)
{
    char *f = host_utf8(fname);
    FILE *o = fopen(f, "w");
    int n = 0;
    if (o) {
        for (int i = 0; i < nents; i++)
            if ((ents[i].type & ~MT_ISINVISI) == 27)
                n++;
        fprintf(o, "IGES stand-in export: %d bodies\n", n);
        fclose(o);
    }
    host_print("ObjToIGS %s: %d bodies", f, n);
    free(f);
}

/* ---------------------------------------------------------------- selection */

static uint64_t selectFilter;
EXPORT void SelectInit(uint32_t lo, uint32_t hi)
{
    selectFilter = (uint64_t)hi << 32 | lo;
    host_print("SelectInit %016llx", (unsigned long long)selectFilter);
}

/* ---------------------------------------------------------------- sheets and views */

static uint32_t currentSheet;
static int sheetAllowed;
EXPORT int16_t SetCurrentSheet(uint32_t sid) { currentSheet = sid; return 1; }
EXPORT int IsModelSheetActive(void) { return currentSheet == 0; }
/* Only in sheet mode (a sheet other than the model sheet is current) is the flag set. */
EXPORT int16_t SetSheetAllowed(void)
{
    if (currentSheet == 0)
        return 0;
    sheetAllowed = 1;
    return 1;
}

typedef struct { char *name; int sheetFlags, viewFlags; } work_sheet;
static work_sheet sheets[64];
static int nSheets;
static char *workingSheet;

static work_sheet *find_sheet(const uint16_t *name)
{
    char *n = host_utf8(name);
    work_sheet *r = NULL;
    for (int i = 0; i < nSheets; i++)
        if (strcmp(sheets[i].name, n) == 0)
            r = &sheets[i];
    free(n);
    return r;
}

/* Makes the named working sheet current, creating it on first use. */
EXPORT int SetWorkingSheet(const uint16_t *name)
{
    work_sheet *s = find_sheet(name);
    if (!s) {
        char *n = host_utf8(name);
        if (!*n || nSheets == 64) {
            free(n);
            return 0;
        }
        s = &sheets[nSheets++];
        s->name = n;
        s->sheetFlags = s->viewFlags = 0;
    }
    workingSheet = s->name;
    host_print("SetWorkingSheet %s", s->name);
    return 1;
}

EXPORT int SetWorkingSheetFlags(const uint16_t *name, int flags)
{
    work_sheet *s = find_sheet(name);
    if (!s)
        return 0;
    s->sheetFlags = flags;
    host_print("SetWorkingSheetFlags %s %d", s->name, flags);
    return 1;
}

EXPORT int SetWorkingViewFlags(const uint16_t *name, int flags)
{
    work_sheet *s = find_sheet(name);
    if (!s)
        return 0;
    s->viewFlags = flags;
    host_print("SetWorkingViewFlags %s %d", s->name, flags);
    return 1;
}

EXPORT int RemoveWorkingSheet(const uint16_t *name)
{
    work_sheet *s = find_sheet(name);
    if (!s)
        return 0;
    host_print("RemoveWorkingSheet %s", s->name);
    if (workingSheet == s->name)
        workingSheet = NULL;
    free(s->name);
    *s = sheets[--nSheets];
    return 1;
}

/* ---------------------------------------------------------------- layers and groups */

/* Layer and group flags, held per number; layers and groups are all visible (1) at first. */
static uint8_t layerFlags[65536], groupFlags[65536];
static int flagsSet;
static uint32_t replacedLayers, replacedGroups;

EXPORT uint8_t LG_GetFlags(uint16_t num, uint16_t group)
{
    if (!flagsSet) {
        memset(layerFlags, 1, sizeof layerFlags);
        memset(groupFlags, 1, sizeof groupFlags);
        flagsSet = 1;
    }
    return group ? groupFlags[num] : layerFlags[num];
}

/* Replaces the layer and group lists; bit 0 deletes the old layer list, bit 1 the group list. */
EXPORT uint16_t LG_Replace(uint32_t layList, uint32_t grpList, uint16_t del)
{
    if (!layList && !grpList)
        return 0;
    host_print("LG_Replace layers %u groups %u delete%s%s", layList, grpList,
               del & 1 ? " layers" : "", del & 2 ? " groups" : "");
    if (layList)
        replacedLayers = layList;
    if (grpList)
        replacedGroups = grpList;
    return 1;
}

/* ---------------------------------------------------------------- files */

static char *currentFile;

/* Writes the drawing as text: one line per entity with its common part and payload in hex. */
EXPORT int SaveCurrentFile(const uint16_t *fname, uint32_t flags)
{
    char *f = host_utf8(fname);
    FILE *o = fopen(f, "w");
    if (!o) {
        free(f);
        return 0;
    }
    for (int i = 0; i < nents; i++) {
        ent_rec *e = &ents[i];
        fprintf(o, "%u %u %u %u %u %u %u %u %u %u %d %u %u", e->id, e->type, e->attr.stl, e->attr.pen,
                e->attr.wid, e->attr.rgb, e->attr.lay, e->attr.grp, e->attr.iID, e->appl.id,
                e->appl.flags, e->appl.L1, e->appl.L2);
        for (int k = 0; k < 16; k++)
            fprintf(o, " %.17g", e->ecs.m[k]);
        fprintf(o, " %d ", e->size);
        for (int k = 0; k < e->size; k++)
            fprintf(o, "%02x", e->data[k]);
        fprintf(o, " %d ", e->partsSize);
        for (int k = 0; k < e->partsSize; k++)
            fprintf(o, "%02x", e->parts[k]);
        fputc('\n', o);
    }
    fclose(o);
    free(currentFile);
    currentFile = f;
    saveCount = 0;
    host_print("SaveCurrentFile %s %u: %d entities", f, flags, nents);
    return 1;
}

/* Reads a drawing written by SaveCurrentFile in place of the current one. */
EXPORT int16_t SetCurrentFile(const uint16_t *fname)
{
    char *f = host_utf8(fname);
    FILE *in = fopen(f, "r");
    if (!in) {
        free(f);
        return 0;
    }
    while (nents)
        DeleteEntity(ents[0].id);
    uint32_t maxId = 0;
    ent_rec r;
    unsigned v[13];
    int flags;
    while (fscanf(in, "%u %u %u %u %u %u %u %u %u %u %d %u %u", &v[0], &v[1], &v[2], &v[3], &v[4],
                  &v[5], &v[6], &v[7], &v[8], &v[9], &flags, &v[11], &v[12]) == 13) {
        memset(&r, 0, sizeof r);
        r.attr.stl = v[2]; r.attr.pen = v[3]; r.attr.wid = v[4]; r.attr.rgb = v[5];
        r.attr.lay = v[6]; r.attr.grp = v[7]; r.attr.iID = v[8];
        r.appl.id = v[9]; r.appl.flags = flags; r.appl.L1 = v[11]; r.appl.L2 = v[12];
        for (int k = 0; k < 16; k++)
            if (fscanf(in, "%lf", &r.ecs.m[k]) != 1)
                break;
        if (fscanf(in, "%d ", &r.size) != 1 || r.size < 0 || r.size > EDTA_SIZE)
            break;
        uint8_t data[EDTA_SIZE];
        for (int k = 0; k < r.size; k++) {
            unsigned b;
            if (fscanf(in, "%2x", &b) != 1)
                break;
            data[k] = (uint8_t)b;
        }
        if (fscanf(in, "%d ", &r.partsSize) != 1 || r.partsSize < 0)
            break;
        r.parts = malloc(r.partsSize + 1);
        for (int k = 0; k < r.partsSize; k++) {
            unsigned b;
            if (fscanf(in, "%2x", &b) != 1)
                break;
            r.parts[k] = (uint8_t)b;
        }
        host_point_parts((uint16_t)v[1], data, r.parts);
        nextId = v[0];
        host_add((uint16_t)v[1], &r.attr, data, &r.appl, &r.ecs, 0);
        free(r.parts);
        if (v[0] > maxId)
            maxId = v[0];
    }
    fclose(in);
    nextId = maxId + 1;
    free(currentFile);
    currentFile = f;
    saveCount = 0;
    host_print("SetCurrentFile %s: %d entities", f, nents);
    return 1;
}

/* Writes one line per entity (or per macro with PART_Mac) to the output file; returns the count. */
EXPORT int16_t PartList(const uint16_t *fmt, const uint16_t *out, uint8_t flags)
{
    char *f = host_utf8(fmt), *o = out ? host_utf8(out) : NULL;
    FILE *w = o ? fopen(o, "w") : stdout;
    int n = 0;
    if (!w) {
        free(f);
        free(o);
        return -1;
    }
    for (int i = 0; i < nents; i++) {
        if ((flags & 0x2) && !(flags & 0x1) && (ents[i].type & ~MT_ISINVISI) != 16)
            continue;
        fprintf(w, "%s%s%u %u\n", w == stdout ? "cadhost: " : "", *f ? f : "", ents[i].id, ents[i].type & ~MT_ISINVISI);
        n++;
    }
    if (o)
        fclose(w);
    else
        fflush(w);
    free(f);
    free(o);
    return (int16_t)n;
}

/* ---------------------------------------------------------------- for cadhost.exe */

/* The drawing as the stand-in host program prints it: the id and type of entity i. */
EXPORT int cadhost_entity(int i, uint32_t *id, uint16_t *type)
{
    if (i < 0 || i >= nents)
        return 0;
    *id = ents[i].id;
    *type = ents[i].type;
    return 1;
}
