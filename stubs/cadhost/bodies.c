/*
 * STAND-IN for the CAD host program (see cadhost.h): solid bodies. A body is one or more
 * axis-aligned boxes in its own transform (row vectors: global = local * transform). Volume,
 * centre of gravity, names, lumps, split, cut, unite, ADF and traversal are computed from the
 * boxes. Handles count up from 1 and are never reused. It is not the real host.
 */
#include "cadhost.h"
#include <math.h>
#include <stdlib.h>
#include <string.h>

#define EPS 1e-9
#define MT_OBJ3D 27

typedef struct { double lo[3], hi[3]; } box3;

typedef struct body {
    int64_t hdl;
    _mat44 tr;
    int n, cap;
    box3 *b;
    uint16_t *name[2];  /* [0] the body's own name, [1] the top-most name */
} body;

static body **bodies;
static int64_t nbodies, capbodies;

/* ---------------------------------------------------------------- the store */

static body *find(const _Obj3D *o)
{
    if (!o || o->hdl < 1 || o->hdl > nbodies)
        return NULL;
    return bodies[o->hdl - 1];
}

static body *new_body(const _mat44 *tr)
{
    if (nbodies == capbodies) {
        capbodies = capbodies ? capbodies * 2 : 16;
        bodies = realloc(bodies, capbodies * sizeof *bodies);
    }
    body *b = calloc(1, sizeof *b);
    b->hdl = ++nbodies;
    bodies[b->hdl - 1] = b;
    if (tr)
        b->tr = *tr;
    else
        b->tr.m[0] = b->tr.m[5] = b->tr.m[10] = b->tr.m[15] = 1.0;
    return b;
}

static void drop(body *b)
{
    bodies[b->hdl - 1] = NULL;
    free(b->b);
    free(b->name[0]);
    free(b->name[1]);
    free(b);
}

static void put(const body *b, _Obj3D *o, uint32_t flags)
{
    o->hdl = b->hdl;
    o->flags = flags;
}

static void add_box(body *b, box3 x)
{
    if (b->n == b->cap) {
        b->cap = b->cap ? b->cap * 2 : 8;
        b->b = realloc(b->b, b->cap * sizeof *b->b);
    }
    b->b[b->n++] = x;
}

/* Adds the part of x that no box from index i on holds yet, so the boxes never overlap. */
static void add_union(body *b, box3 x, int i)
{
    for (; i < b->n; i++) {
        box3 o = b->b[i];
        int k;
        for (k = 0; k < 3; k++)
            if (x.hi[k] <= o.lo[k] + EPS || x.lo[k] >= o.hi[k] - EPS)
                break;
        if (k < 3)
            continue;
        for (k = 0; k < 3; k++) {
            if (x.lo[k] < o.lo[k]) {
                box3 p = x;
                p.hi[k] = x.lo[k] = o.lo[k];
                add_union(b, p, i + 1);
            }
            if (x.hi[k] > o.hi[k]) {
                box3 p = x;
                p.lo[k] = x.hi[k] = o.hi[k];
                add_union(b, p, i + 1);
            }
        }
        return;
    }
    add_box(b, x);
}

static uint16_t *u16dup(const uint16_t *s)
{
    size_t n = 0;
    while (s && s[n])
        n++;
    uint16_t *r = malloc((n + 1) * sizeof *r);
    memcpy(r, s ? s : r, n * sizeof *r);
    r[n] = 0;
    return r;
}

/* A body the drawing still refers to (as the payload of an MT_OBJ3D entity) stays in the store. */
static int in_drawing(int64_t hdl)
{
    for (int i = 0; i < host_count(); i++) {
        ent_rec *e = host_at(i);
        if ((e->type & ~MT_ISINVISI) == MT_OBJ3D && e->size >= 8 && memcmp(e->data, &hdl, 8) == 0)
            return 1;
    }
    return 0;
}

/* ---------------------------------------------------------------- geometry */

static void xform(const _mat44 *m, const double p[3], double r[3])
{
    for (int j = 0; j < 3; j++)
        r[j] = p[0] * m->m[j] + p[1] * m->m[4 + j] + p[2] * m->m[8 + j] + m->m[12 + j];
}

static void xvec(const _mat44 *m, const double v[3], double r[3])
{
    for (int j = 0; j < 3; j++)
        r[j] = v[0] * m->m[j] + v[1] * m->m[4 + j] + v[2] * m->m[8 + j];
}

static void unit(double v[3])
{
    double l = sqrt(v[0] * v[0] + v[1] * v[1] + v[2] * v[2]);
    if (l > 0)
        for (int j = 0; j < 3; j++)
            v[j] /= l;
}

/* The inverse of a transform (its 3x3 part by cofactors); 0 when it is singular. */
static int inverse(const _mat44 *m, _mat44 *r)
{
    const double *a = m->m;
    double c[9] = {a[5] * a[10] - a[6] * a[9], a[2] * a[9] - a[1] * a[10], a[1] * a[6] - a[2] * a[5],
                   a[6] * a[8] - a[4] * a[10], a[0] * a[10] - a[2] * a[8], a[2] * a[4] - a[0] * a[6],
                   a[4] * a[9] - a[5] * a[8], a[1] * a[8] - a[0] * a[9], a[0] * a[5] - a[1] * a[4]};
    double det = a[0] * c[0] + a[1] * c[3] + a[2] * c[6];
    if (fabs(det) < 1e-15)
        return 0;
    memset(r, 0, sizeof *r);
    for (int i = 0; i < 3; i++)
        for (int j = 0; j < 3; j++)
            r->m[i * 4 + j] = c[i * 3 + j] / det;
    r->m[15] = 1.0;
    double t[3];
    xvec(r, &a[12], t);
    for (int j = 0; j < 3; j++)
        r->m[12 + j] = -t[j];
    return 1;
}

static double det3(const _mat44 *m)
{
    const double *a = m->m;
    return a[0] * (a[5] * a[10] - a[6] * a[9]) - a[1] * (a[4] * a[10] - a[6] * a[8])
         + a[2] * (a[4] * a[9] - a[5] * a[8]);
}

static void corner(const box3 *x, int c, double p[3])
{
    for (int k = 0; k < 3; k++)
        p[k] = c >> k & 1 ? x->hi[k] : x->lo[k];
}

/* Volume and centre of gravity in the body's own coordinates; a flat body weighs its boxes alike. */
static double grav_local(const body *b, double g[3])
{
    double vol = 0, w = 0;
    g[0] = g[1] = g[2] = 0;
    for (int pass = 0; pass < 2 && w == 0; pass++)
        for (int i = 0; i < b->n; i++) {
            const box3 *x = &b->b[i];
            double v = pass ? 1 : (x->hi[0] - x->lo[0]) * (x->hi[1] - x->lo[1]) * (x->hi[2] - x->lo[2]);
            for (int k = 0; k < 3; k++)
                g[k] += v * (x->lo[k] + x->hi[k]) / 2;
            w += v;
            if (!pass)
                vol += v;
        }
    for (int k = 0; k < 3 && w > 0; k++)
        g[k] /= w;
    return vol;
}

static int touch(const box3 *a, const box3 *b)
{
    for (int k = 0; k < 3; k++)
        if (a->hi[k] < b->lo[k] - EPS || b->hi[k] < a->lo[k] - EPS)
            return 0;
    return 1;
}

static int root(int *p, int i)
{
    while (p[i] != i)
        i = p[i] = p[p[i]];
    return i;
}

/* Numbers the lumps (boxes that touch, directly or through others); returns their count. */
static int lumps(const body *b, int *lump)
{
    int *p = malloc((b->n + 1) * sizeof *p), n = 0;
    for (int i = 0; i < b->n; i++)
        p[i] = i;
    for (int i = 0; i < b->n; i++)
        for (int j = i + 1; j < b->n; j++)
            if (touch(&b->b[i], &b->b[j]))
                p[root(p, i)] = root(p, j);
    for (int i = 0; i < b->n; i++)
        lump[i] = -1;
    for (int i = 0; i < b->n; i++) {
        int r = root(p, i);
        if (lump[r] < 0)
            lump[r] = n++;
        lump[i] = lump[r];
    }
    free(p);
    return n;
}

/* The axis a flat body lies across (all boxes flat on one plane square to it), else -1. */
static int flat_axis(const body *b)
{
    for (int k = 0; k < 3 && b->n; k++) {
        int i;
        for (i = 0; i < b->n; i++)
            if (fabs(b->b[i].hi[k] - b->b[i].lo[k]) > EPS || fabs(b->b[i].lo[k] - b->b[0].lo[k]) > EPS)
                break;
        if (i == b->n)
            return k;
    }
    return -1;
}

/* ---------------------------------------------------------------- creating and freeing */

/* A box of the given sizes from the origin of ecs; it is also put into the drawing as an
 * MT_OBJ3D entity (payload = the _Obj3D). Returns the entity id, 0 for a negative size. */
EXPORT int CreateCuboid(double dx, double dy, double dz, const _mat44 *ecs, _Obj3D *out)
{
    if (dx < 0 || dy < 0 || dz < 0 || !out)
        return 0;
    body *b = new_body(ecs);
    box3 x = {{0, 0, 0}, {dx, dy, dz}};
    add_box(b, x);
    put(b, out, 0);
    return (int)host_add(MT_OBJ3D, NULL, out, NULL, NULL, 0);
}

/* Frees a body unless the drawing still refers to it. */
EXPORT void FreeObj3D(_Obj3D *o)
{
    body *b = find(o);
    if (b && !in_drawing(b->hdl))
        drop(b);
}

/* ---------------------------------------------------------------- measures */

EXPORT int GetBGravVol(_Obj3D *o, double *grav, double *vol)
{
    body *b = find(o);
    if (!b)
        return 0;
    double g[3];
    double v = grav_local(b, g);
    if (grav)
        xform(&b->tr, g, grav);
    if (vol)
        *vol = v * fabs(det3(&b->tr));
    return 1;
}

EXPORT int GetBodyGrav(_Obj3D *o, double *grav)
{
    return GetBGravVol(o, grav, NULL);
}

EXPORT void GetBodyTransform(_Obj3D *o, _mat44 *ecs)
{
    body *b = find(o);
    if (b)
        *ecs = b->tr;
    else {
        memset(ecs, 0, sizeof *ecs);
        ecs->m[0] = ecs->m[5] = ecs->m[10] = ecs->m[15] = 1.0;
    }
}

EXPORT int SetBodyTransform(_Obj3D *o, _mat44 *ecs)
{
    body *b = find(o);
    if (!b || !ecs)
        return 0;
    b->tr = *ecs;
    return 1;
}

EXPORT int CountLumps(_Obj3D *o)
{
    body *b = find(o);
    if (!b)
        return 0;
    int *lump = malloc((b->n + 1) * sizeof *lump);
    int n = lumps(b, lump);
    free(lump);
    return n;
}

/* Writes one new body per lump into out (CountLumps of them); returns their count. */
EXPORT int SplitBodies(_Obj3D *o, _Obj3D *out)
{
    body *b = find(o);
    if (!b)
        return 0;
    int *lump = malloc((b->n + 1) * sizeof *lump);
    int n = lumps(b, lump);
    for (int l = 0; l < n; l++) {
        body *r = new_body(&b->tr);
        for (int i = 0; i < b->n; i++)
            if (lump[i] == l)
                add_box(r, b->b[i]);
        put(r, &out[l], o->flags);
    }
    free(lump);
    return n;
}

EXPORT int IsPlanarFace(_Obj3D *o)
{
    body *b = find(o);
    return b && flat_axis(b) >= 0;
}

/* The normal of a flat body: its flat axis through the transform. */
EXPORT int PlaneNormal(_Obj3D *o, double *n)
{
    body *b = find(o);
    int k = b ? flat_axis(b) : -1;
    if (k < 0)
        return 0;
    double a[3] = {0, 0, 0};
    a[k] = 1;
    xvec(&b->tr, a, n);
    unit(n);
    return 1;
}

/* Merges boxes that together make one box (they share a whole face). */
EXPORT int CleanBody(_Obj3D *o)
{
    body *b = find(o);
    if (!b)
        return 0;
    for (int again = 1; again;) {
        again = 0;
        for (int i = 0; i < b->n; i++)
            for (int j = i + 1; j < b->n; j++) {
                box3 *x = &b->b[i], *y = &b->b[j];
                int same = 0, k = -1;
                for (int a = 0; a < 3; a++)
                    if (fabs(x->lo[a] - y->lo[a]) < EPS && fabs(x->hi[a] - y->hi[a]) < EPS)
                        same++;
                    else
                        k = a;
                if (same != 2 || (fabs(x->hi[k] - y->lo[k]) > EPS && fabs(y->hi[k] - x->lo[k]) > EPS))
                    continue;
                x->lo[k] = fmin(x->lo[k], y->lo[k]);
                x->hi[k] = fmax(x->hi[k], y->hi[k]);
                b->b[j] = b->b[--b->n];
                again = 1;
            }
    }
    return 1;
}

/* ---------------------------------------------------------------- names */

static int read_name(_Obj3D *o, uint16_t *buf, uint32_t size, int which)
{
    body *b = find(o);
    if (!b || !buf || !size)
        return 0;
    uint32_t n = 0;
    for (const uint16_t *s = b->name[which]; s && s[n] && n + 1 < size; n++)
        buf[n] = s[n];
    buf[n] = 0;
    return 1;
}

static int write_name(_Obj3D *o, const uint16_t *name, int which)
{
    body *b = find(o);
    if (!b)
        return 0;
    free(b->name[which]);
    b->name[which] = u16dup(name);
    return 1;
}

EXPORT int ReadBodyName(_Obj3D *o, uint16_t *buf, uint32_t size) { return read_name(o, buf, size, 0); }
EXPORT int WriteBodyName(_Obj3D *o, const uint16_t *name) { return write_name(o, name, 0); }
EXPORT int ReadBodyNameEx(_Obj3D *o, uint16_t *buf, uint32_t size, uint32_t flags)
{
    return read_name(o, buf, size, flags & 1);
}
EXPORT int WriteBodyNameEx(_Obj3D *o, const uint16_t *name, uint32_t flags)
{
    return write_name(o, name, flags & 1);
}

/* ---------------------------------------------------------------- cut and unite */

/* The part of the body on the upper (normal) or lower side of the plane through the origin of
 * plane with its Z axis as normal. A plane parallel to the box faces cuts the boxes; any other
 * leaves the body whole on the side its centre lies. 0 when nothing is left on that side. */
EXPORT int CutBodyPlane(_Obj3D *o, uint16_t upper, _mat44 *plane, _Obj3D *res)
{
    body *b = find(o);
    if (!b || !plane || !res)
        return 0;
    /* signed distance of a point p of the body: d = p . a + c */
    double a[3], c = 0;
    int k = 0;
    for (int j = 0; j < 3; j++) {
        a[j] = 0;
        for (int i = 0; i < 3; i++)
            a[j] += b->tr.m[j * 4 + i] * plane->m[8 + i];
        c += (b->tr.m[12 + j] - plane->m[12 + j]) * plane->m[8 + j];
        if (fabs(a[j]) > fabs(a[k]))
            k = j;
    }
    if (fabs(a[k]) < EPS)
        return 0;
    int parallel = fabs(a[(k + 1) % 3]) <= EPS * fabs(a[k]) && fabs(a[(k + 2) % 3]) <= EPS * fabs(a[k]);
    body *r = new_body(&b->tr);
    if (parallel) {
        double at = -c / a[k];
        int keepHigh = (a[k] > 0) == (upper != 0);
        for (int i = 0; i < b->n; i++) {
            box3 x = b->b[i];
            int flat = x.hi[k] - x.lo[k] <= EPS;
            if (keepHigh)
                x.lo[k] = fmax(x.lo[k], at);
            else
                x.hi[k] = fmin(x.hi[k], at);
            if (x.hi[k] - x.lo[k] > EPS || (flat && x.hi[k] >= x.lo[k]))
                add_box(r, x);
        }
    } else {
        double g[3];
        grav_local(b, g);
        if ((g[0] * a[0] + g[1] * a[1] + g[2] * a[2] + c >= 0) == (upper != 0))
            for (int i = 0; i < b->n; i++)
                add_box(r, b->b[i]);
    }
    if (!r->n) {
        drop(r);
        return 0;
    }
    put(r, res, o->flags);
    return 1;
}

/* Adds the boxes of src, taken into the coordinates of dst (their bounding boxes there). */
static void add_body(body *dst, const _mat44 *inv, const body *src)
{
    for (int i = 0; i < src->n; i++) {
        box3 x;
        for (int c = 0; c < 8; c++) {
            double p[3], w[3], l[3];
            corner(&src->b[i], c, p);
            xform(&src->tr, p, w);
            xform(inv, w, l);
            for (int k = 0; k < 3; k++) {
                x.lo[k] = c ? fmin(x.lo[k], l[k]) : l[k];
                x.hi[k] = c ? fmax(x.hi[k], l[k]) : l[k];
            }
        }
        add_union(dst, x, 0);
    }
}

/* Unites num tools with the blank into a new body in ecs (the blank's transform for NULL). del_t
 * and del_b free the tools and the blank and clear their handles; on failure nothing changes. */
EXPORT int MultiUnite(_Obj3D *tools, _Obj3D *blank, uint32_t num, uint32_t del_t, uint32_t del_b,
                      _mat44 *ecs, _Obj3D *res)
{
    body *bl = find(blank);
    _mat44 inv;
    if (!bl || !res || (num && !tools) || !inverse(ecs ? ecs : &bl->tr, &inv))
        return 0;
    for (uint32_t i = 0; i < num; i++)
        if (!find(&tools[i]))
            return 0;
    body *r = new_body(ecs ? ecs : &bl->tr);
    add_body(r, &inv, bl);
    for (uint32_t i = 0; i < num; i++)
        add_body(r, &inv, find(&tools[i]));
    for (int w = 0; w < 2; w++)
        r->name[w] = bl->name[w] ? u16dup(bl->name[w]) : NULL;
    put(r, res, blank->flags);
    for (uint32_t i = 0; i < num && del_t; i++) {
        body *t = find(&tools[i]);
        if (t && t != bl)
            drop(t);
        tools[i].hdl = 0;
        tools[i].flags = 0;
    }
    if (del_b) {
        drop(bl);
        blank->hdl = 0;
        blank->flags = 0;
    }
    return 1;
}

/* ---------------------------------------------------------------- ADF and traversal */

/* Corners of the six faces of a box (corner bit 0 = x, 1 = y, 2 = z), outward, counter-clockwise. */
static const int faces[6][4] = {{0, 2, 3, 1}, {4, 5, 7, 6}, {0, 1, 5, 4}, {2, 6, 7, 3}, {0, 4, 6, 2}, {1, 3, 7, 5}};

EXPORT int AdfSize(_Obj3D *o, _Adf *adf)
{
    body *b = find(o);
    if (!b || !adf)
        return 0;
    adf->npnt = 8 * b->n;
    adf->npol = 30 * b->n;
    return 1;
}

EXPORT int BodyToAdf(_Obj3D *o, _Adf *adf)
{
    body *b = find(o);
    if (!b || !adf || adf->npnt < 8u * b->n || adf->npol < 30u * b->n)
        return 0;
    for (int i = 0; i < b->n; i++) {
        for (int c = 0; c < 8; c++)
            corner(&b->b[i], c, &adf->pnt_lst[(i * 8 + c) * 3]);
        for (int f = 0; f < 6; f++) {
            int32_t *p = &adf->pol_lst[i * 30 + f * 5];
            p[0] = 4;
            for (int v = 0; v < 4; v++)
                p[1 + v] = i * 8 + faces[f][v];
        }
    }
    adf->ecs = b->tr;
    return 1;
}

/* Calls func once per face (a plane) of every box, then with TRV_Edge once per edge (a line),
 * until it asks to break; returns the number of calls. */
EXPORT int TraverseBody(_Obj3D *o, uint32_t flags, TraverseBodyFunc func)
{
    body *b = find(o);
    if (!b || !func)
        return 0;
    _mat44 id = {{1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1}};
    const _mat44 *m = flags & TRV_Trans ? &b->tr : &id;
    TraverseBodyPara_t d;
    uint32_t cnt = 0;
    for (int pass = 0; pass < (flags & TRV_Edge ? 2 : 1); pass++)
        for (int i = 0; i < b->n; i++)
            for (int s = 0; s < (pass ? 12 : 6); s++) {
                double p[3], q[3], v[3] = {0, 0, 0};
                memset(&d, 0, sizeof d);
                if (!pass) {
                    int k = 2 - s / 2;  /* the faces above: -Z +Z -Y +Y -X +X */
                    v[k] = s & 1 ? 1 : -1;
                    for (int j = 0; j < 3; j++)
                        p[j] = j == k ? (s & 1 ? b->b[i].hi[j] : b->b[i].lo[j]) : (b->b[i].lo[j] + b->b[i].hi[j]) / 2;
                    d.type = 20;
                    xvec(m, v, d.gdata);
                    unit(d.gdata);
                    xform(m, p, &d.gdata[3]);
                } else {
                    int k = s / 4, c = 0;
                    for (int bit = 0, nth = s % 4; bit < 8; bit++)
                        if (!(bit >> k & 1) && nth-- == 0) {
                            c = bit;
                            break;
                        }
                    corner(&b->b[i], c, p);
                    corner(&b->b[i], c | 1 << k, q);
                    d.type = 1;
                    xform(m, p, d.gdata);
                    xform(m, q, &d.gdata[3]);
                }
                d.cnt = cnt++;
                d.sub = (uint32_t)(i * 18 + pass * 6 + s + 1);
                int16_t r = func(&d);
                if (r & 1)
                    savecount();
                if (r & 2)
                    return (int)cnt;
            }
    return (int)cnt;
}

/* ---------------------------------------------------------------- blocks and inverse drawing */

/* Attached pairs of body entities: an entity is in one pair at most. */
static uint32_t blockE[256], blockB[256];
static int nblocks;

static int block_of(uint32_t id)
{
    for (int i = 0; i < nblocks; i++)
        if (blockE[i] == id || blockB[i] == id)
            return i;
    return -1;
}

EXPORT int BlockAttach(uint32_t eId, uint32_t bId)
{
    ent_rec *e = host_find(eId), *b = host_find(bId);
    if (!e || !b || eId == bId || (e->type & ~MT_ISINVISI) != MT_OBJ3D || (b->type & ~MT_ISINVISI) != MT_OBJ3D
        || block_of(eId) >= 0 || block_of(bId) >= 0 || nblocks == 256)
        return 0;
    blockE[nblocks] = eId;
    blockB[nblocks++] = bId;
    return 1;
}

EXPORT void BlockDetach(uint32_t eId)
{
    int i = block_of(eId);
    if (i < 0)
        return;
    nblocks--;
    blockE[i] = blockE[nblocks];
    blockB[i] = blockB[nblocks];
}

EXPORT uint32_t BlockPartner(uint32_t eId)
{
    int i = block_of(eId);
    return i < 0 ? 0 : blockE[i] == eId ? blockB[i] : blockE[i];
}

EXPORT void EndDrawInvObj3D(_DrawInvObj *d)
{
    host_print("EndDrawInvObj3D %lld: %u drawn", (long long)d->ptr, d->i);
}
