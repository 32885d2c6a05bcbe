/*
 * STAND-IN for the CAD host program (see cadhost.h). The entity functions over the drawing of
 * cadhost.c: create, read, exchange, attributes, length, 3D lines, picks and macros. Picks take
 * their answer, one line each, from host_read_line: "<id> [x y]", the entity picked and the 2D
 * point it was picked at. It is not the real host.
 */
#include "cadhost.h"
#include <math.h>
#include <stddef.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

_Static_assert(sizeof(_text) == 180 && sizeof(_point) == 28 && sizeof(_line) == 32, "payload size");
_Static_assert(sizeof(_circle) == 24 && sizeof(_arc) == 40 && sizeof(_dimension) == 342, "payload size");
_Static_assert(sizeof(_polygon) == 12 && sizeof(_macro) == 20 && sizeof(_xhatch) == 84, "payload size");
_Static_assert(sizeof(_ellipse) == 40 && sizeof(_ellarc) == 56 && sizeof(_polyln) == 80, "payload size");
_Static_assert(sizeof(_bitmap) == 562 && sizeof(_midlin) == 64 && sizeof(_dview) == 84, "payload size");
_Static_assert(sizeof(_fembed) == 286 && sizeof(_rtftext) == 80 && sizeof(_shwobj) == 300, "payload size");
_Static_assert(sizeof(_Obj3D) == 12, "payload size");

/* ---------------------------------------------------------------- variable-length parts */

/* A pointer in a payload: a string, a string list or an array (count field times element size). */
enum { P_STR, P_STRS, P_ARR, P_FIX };
typedef struct { int ptr, kind, count, elem; } part_desc;

#define STR(T, f) d[n++] = (part_desc){offsetof(T, f), P_STR, 0, 0}
#define STRS(T, f, c) d[n++] = (part_desc){offsetof(T, f), P_STRS, offsetof(T, c), 0}
#define ARR(T, f, c, sz) d[n++] = (part_desc){offsetof(T, f), P_ARR, offsetof(T, c), sz}

static int parts_of(uint16_t type, part_desc *d)
{
    int n = 0;
    switch (type & ~MT_ISINVISI) {
    case 1: case 15: STRS(_text, str, nstr); break;
    case 6: case 7: case 8: case 9: case 10: case 11: case 12: STRS(_dimension, str, nstr); break;
    case 13: ARR(_polygon, pnt, n, 16); break;
    case 16: STR(_macro, name); STRS(_macro, info, ninfo); break;
    case 18: STR(_xhatch, nam); ARR(_xhatch, ppt, n, 24); break;
    case 22: ARR(_polyln, ppt, n, 24); break;
    case 26: ARR(_dview, ppt, n, 24); d[n++] = (part_desc){offsetof(_dview, bits), P_FIX, 0, 16384}; break;
    case 32: STR(_fembed, oname); STR(_fembed, fname); break;
    case 38: ARR(_rtftext, data, size, 1); break;
    case 39: STR(_shwobj, fname); ARR(_shwobj, ptr, nptr, 1); ARR(_shwobj, data, ndata, 4); break;
    }
    return n;
}

static size_t part_len(const part_desc *p, const uint8_t *data, const void *ptr)
{
    const uint16_t *s = ptr;
    uint32_t count = 0;
    size_t n = 0;
    if (p->kind != P_STR)
        memcpy(&count, data + p->count, sizeof count);
    switch (p->kind) {
    case P_STR:
        while (s[n])
            n++;
        return (n + 1) * 2;
    case P_STRS:
        for (uint32_t i = 0; i < count; i++, n++)
            while (s[n])
                n++;
        return n * 2;
    case P_FIX:
        return p->elem;
    default:
        return (size_t)count * p->elem;
    }
}

void host_copy_parts(ent_rec *e)
{
    part_desc d[4];
    int n = e->data ? parts_of(e->type, d) : 0;
    size_t len[4], total = 0;
    void *ptr[4];
    for (int i = 0; i < n; i++) {
        memcpy(&ptr[i], e->data + d[i].ptr, sizeof(void *));
        len[i] = ptr[i] ? part_len(&d[i], e->data, ptr[i]) : 0;
        total += len[i];
    }
    e->parts = malloc(total + 1);
    e->partsSize = (int)total;
    total = 0;
    for (int i = 0; i < n; i++) {
        if (!ptr[i])
            continue;
        memcpy(e->parts + total, ptr[i], len[i]);
        void *p = e->parts + total;
        memcpy(e->data + d[i].ptr, &p, sizeof p);
        total += len[i];
    }
}

void host_point_parts(uint16_t type, uint8_t *data, uint8_t *parts)
{
    part_desc d[4];
    int n = parts_of(type, d);
    for (int i = 0; i < n; i++) {
        void *p;
        memcpy(&p, data + d[i].ptr, sizeof p);
        if (!p)
            continue;
        p = parts;
        memcpy(data + d[i].ptr, &p, sizeof p);
        parts += part_len(&d[i], data, p);
    }
}

/* ---------------------------------------------------------------- create, read, exchange */

/* Texts and dimensions are drawn with pen 2, everything else with pen 1; all solid, thin, black,
 * on layer and group 0. */
EXPORT void GetAttributes(uint16_t type, _attribs *attr)
{
    uint16_t t = type & ~MT_ISINVISI;
    memset(attr, 0, sizeof *attr);
    attr->stl = 1;
    attr->wid = 1;
    attr->pen = t == 1 || t == 15 || (t >= 6 && t <= 12) ? 2 : 1;
}

/* Returns the new entity's id. With an idPrev that exists, the new entity takes idPrev's place in
 * the drawing, idPrev is removed, and the new entity gets an id of its own. */
EXPORT uint32_t CreateEntity(uint16_t type, _attribs *attr, void *data, _applic *appl, _mat44 *ecs, uint32_t idPrev)
{
    ent_rec *prev = idPrev ? host_find(idPrev) : NULL;
    uint32_t id = host_add(type, attr, data, appl, ecs, idPrev);
    if (prev && id)
        prev->id = id = host_new_id();
    return id;
}

/* Hands back entity e: its payload into edta, its matrix into ecs; the type code, 0 when the
 * buffer is too small. */
static uint16_t read_entity(ent_rec *e, _entity *ent, _edta *edta, uint16_t size, _mat44 *ecs)
{
    if (!e || !ent || e->size > size || (e->size && !edta))
        return 0;
    ent->type = e->type;
    ent->id = e->id;
    ent->attr = e->attr;
    ent->appl = e->appl;
    ent->data = e->size ? edta : NULL;
    if (e->size)
        memcpy(edta, e->data, e->size);
    ent->ecs = ecs;
    if (ecs)
        *ecs = e->ecs;
    return e->type;
}

EXPORT uint16_t GetEntity(uint32_t id, _entity *ent, _edta *edta, uint16_t size, _mat44 *ecs)
{
    return read_entity(host_find(id), ent, edta, size, ecs);
}

/* Replaces entity ent->id by ent; without ecs the entity keeps its matrix. */
EXPORT uint32_t ExChangeEntity(_entity *ent, _mat44 *ecs)
{
    ent_rec *e = host_find(ent->id);
    if (!e)
        return 0;
    _mat44 m = ecs ? *ecs : e->ecs;
    return host_add(ent->type, &ent->attr, ent->data, &ent->appl, &m, ent->id);
}

EXPORT uint32_t ExChangeAttribs(uint32_t id, _attribs *attr)
{
    ent_rec *e = host_find(id);
    if (!e || !attr)
        return 0;
    e->attr = *attr;
    return id;
}

/* Length of a polyline segment of chord c whose arc has the height h. */
static double seg_len(double c, double h)
{
    if (h == 0 || c == 0)
        return c;
    double th = 4 * atan(2 * fabs(h) / c);
    return th * c / (2 * sin(th / 2));
}

/* Lines, circles, arcs (counterclockwise from a1 to a2) and polylines; 0 for other kinds. */
EXPORT int16_t EntityLen(_entity *ent, double *len)
{
    uint16_t t = ent->type & ~MT_ISINVISI;
    double l = 0;
    if (t == 3) {
        _line *p = ent->data;
        l = hypot(p->x2 - p->x1, p->y2 - p->y1);
    } else if (t == 4) {
        l = 2 * M_PI * ((_circle *)ent->data)->rd;
    } else if (t == 5) {
        _arc *p = ent->data;
        double s = fmod(p->a2 - p->a1, 2 * M_PI);
        l = p->rd * (s <= 0 ? s + 2 * M_PI : s);
    } else if (t == 22) {
        _polyln *p = ent->data;
        uint32_t n = p->n;
        double *q = p->ppt;
        for (uint32_t i = 1; i <= n && n > 1; i++) {
            if (i == n && !p->fArea)
                break;
            double *a = q + 3 * (i - 1), *b = q + 3 * (i % n);
            if (!isnan(b[0]))
                l += seg_len(hypot(b[1] - a[1], b[2] - a[2]), b[0]);
        }
    } else {
        return 0;
    }
    *len = l;
    return 1;
}

/* Makes a line entity of a 3D line: in an ecs whose origin is the start point and whose x axis
 * runs along the line, the line goes from (0, 0) to (length, 0). */
EXPORT uint32_t CreateLin3D(_lin3D *lin, _attribs *attr, _applic *appl)
{
    double x[3] = {lin->x2 - lin->x1, lin->y2 - lin->y1, lin->z2 - lin->z1};
    double len = sqrt(x[0] * x[0] + x[1] * x[1] + x[2] * x[2]);
    if (len == 0) {
        x[0] = 1;
        x[1] = x[2] = 0;
    } else {
        x[0] /= len, x[1] /= len, x[2] /= len;
    }
    /* y: the world axis least along x, made perpendicular to x */
    int k = fabs(x[0]) <= fabs(x[1]) && fabs(x[0]) <= fabs(x[2]) ? 0 : fabs(x[1]) <= fabs(x[2]) ? 1 : 2;
    double y[3] = {-x[k] * x[0], -x[k] * x[1], -x[k] * x[2]};
    y[k] += 1;
    double ly = sqrt(y[0] * y[0] + y[1] * y[1] + y[2] * y[2]);
    y[0] /= ly, y[1] /= ly, y[2] /= ly;
    _mat44 m = {{x[0], x[1], x[2], 0, y[0], y[1], y[2], 0,
                 x[1] * y[2] - x[2] * y[1], x[2] * y[0] - x[0] * y[2], x[0] * y[1] - x[1] * y[0], 0,
                 lin->x1, lin->y1, lin->z1, 1}};
    _line l = {0, 0, len, 0};
    _attribs a;
    if (!attr)
        GetAttributes(3, attr = &a);
    return host_add(3, attr, &l, appl, &m, 0);
}

/* ---------------------------------------------------------------- picks */

/* Reads a pick "<id> [x y]"; 0 at the end of the input or for an id not in the drawing. */
static ent_rec *read_pick(double *x, double *y)
{
    char line[256];
    unsigned id = 0;
    *x = *y = 0;
    if (!host_read_line(line, sizeof line) || sscanf(line, "%u %lf %lf", &id, x, y) < 1)
        return NULL;
    return host_find(id);
}

/* Picks an entity whose type the filter (bit 1 << type) allows; the point it was picked at goes
 * to pnt2D and, through the entity's ecs, to pnt3D. */
EXPORT int16_t ClickEntity(uint32_t filterLo, uint32_t filterHi, double *pnt2D, double *pnt3D, uint32_t snap,
                           _entity *ent, _edta *edta, uint16_t size, _mat44 *ecs, uint8_t fModify)
{
    (void)snap, (void)fModify;
    uint64_t filter = (uint64_t)filterHi << 32 | filterLo;
    double x, y;
    ent_rec *e = read_pick(&x, &y);
    uint16_t t = e ? e->type & ~MT_ISINVISI : 0;
    if (!e || t > 63 || !(filter >> t & 1))
        return 0;
    if (pnt2D)
        pnt2D[0] = x, pnt2D[1] = y;
    if (pnt3D)
        for (int j = 0; j < 3; j++)
            pnt3D[j] = x * e->ecs.m[j] + y * e->ecs.m[4 + j] + e->ecs.m[12 + j];
    return (int16_t)read_entity(e, ent, edta, size, ecs);
}

EXPORT int16_t ClickMacro(double *pnt, _entity *ent, _edta *edta, uint16_t size)
{
    double x, y;
    ent_rec *e = read_pick(&x, &y);
    if (!e || (e->type & ~MT_ISINVISI) != MT_MACRO)
        return 0;
    if (pnt)
        pnt[0] = x, pnt[1] = y;
    return (int16_t)read_entity(e, ent, edta, size, NULL);
}

/* ---------------------------------------------------------------- macros */

/* A macro is a macro entity, its members and the end-of-macro entity that closes it. */
static ent_rec *find_macro(uint32_t id)
{
    ent_rec *e = host_find(id);
    return e && (e->type & ~MT_ISINVISI) == MT_MACRO ? e : NULL;
}

EXPORT int16_t DeleteMacro(uint32_t id)
{
    if (!find_macro(id))
        return 0;
    int i = 0, depth = 0;
    while (host_at(i)->id != id)
        i++;
    do {
        uint16_t t = host_at(i)->type & ~MT_ISINVISI;
        depth += t == MT_MACRO ? 1 : t == MT_ENDMAC ? -1 : 0;
        DeleteEntity(host_at(i)->id);
    } while (depth > 0 && i < host_count());
    return 1;
}

static int same_name(const uint16_t *a, const uint16_t *b)
{
    while (a && b && *a && *a == *b)
        a++, b++;
    return (a ? *a : 0) == (b ? *b : 0);
}

/* A macro is exclusive when no other macro in the drawing has its name. */
EXPORT int IsMacroExclusive(uint32_t id)
{
    ent_rec *e = find_macro(id);
    if (!e)
        return 0;
    for (int i = 0; i < host_count(); i++) {
        ent_rec *o = host_at(i);
        if (o != e && (o->type & ~MT_ISINVISI) == MT_MACRO
            && same_name(((_macro *)o->data)->name, ((_macro *)e->data)->name))
            return 0;
    }
    return 1;
}

/* The macro takes the macro file fname as its name; its info texts stay only with
 * EMF_KeepOldDbInfo (2). Returns the macro's id. */
EXPORT uint32_t ExChangeMacro(uint32_t id, uint32_t flags, const uint16_t *fname)
{
    ent_rec *e = find_macro(id);
    if (!e || !fname)
        return 0;
    _macro m = *(_macro *)e->data;
    m.name = (uint16_t *)fname;
    if (!(flags & 2))
        m.info = NULL, m.ninfo = 0;
    _attribs attr = e->attr;
    _applic appl = e->appl;
    _mat44 ecs = e->ecs;
    return host_add(e->type, &attr, &m, &appl, &ecs, id);
}
