/*
 * STAND-IN for the CAD host program. This is not the real host: it is a small replacement that
 * exports the host functions MegaDotNet.dll calls, so the library and its add-ins run here.
 * Everything it returns is computed from what it was given; see ../../README.md.
 *
 * The native layouts below are mirrored by the C# structs of the same names in
 * 002_MegaDotNet/src. Strings cross as UTF-16 (uint16_t*).
 */
#ifndef CADHOST_H
#define CADHOST_H

#include <stdint.h>

#define EXPORT __attribute__((visibility("default")))

/* 4x4 matrix, row by row: rows 0-2 are the axes, row 3 the translation. */
typedef struct _mat44 { double m[16]; } _mat44;

/* Entity attributes (CMegaAttributes). rgb is the packed colour of Module1.ColorToNative. */
typedef struct _attribs {
    uint8_t stl, pen, wid, reserved;
    uint32_t rgb;
    uint16_t lay, grp, iID, reserved2;
} _attribs;

/* Application data attached to an entity (CApplicationData). */
typedef struct _applic {
    uint16_t id, reserved;
    int32_t flags;
    uint32_t L1, L2;
} _applic;

/* Bit 0x8000 of the type code is the invisible flag. */
#define MT_ISINVISI 0x8000

/* The common part of an entity; data points at its payload (in a read, at the _edta buffer),
 * ecs at its matrix (in a read, at the caller's _mat44; NULL when none was passed). */
typedef struct _entity {
    uint16_t type;
    uint16_t reserved;
    uint32_t id;
    _attribs attr;
    _applic appl;
    void *data;
    _mat44 *ecs;
} _entity;

/* Buffer a payload is read into; large enough for every kind. */
#define EDTA_SIZE 1024
typedef struct _edta { uint8_t b[EDTA_SIZE]; } _edta;

/* A 3D body handle and its flags; the payload of an MT_OBJ3D entity (12 bytes, packed). */
#pragma pack(push, 4)
typedef struct _Obj3D { int64_t hdl; uint32_t flags; } _Obj3D;
#pragma pack(pop)

/* ---- entity payloads and the entity functions (entities.c) ---- */

/* Entity type codes the stand-in looks at. */
#define MT_MACRO 16
#define MT_ENDMAC 33

/* Payloads are packed: each is exactly as large as host_payload_size says. Points are pairs of
 * doubles (x, y), polygon points triples (mpd, x, y; mpd is the height of the arc from the
 * previous point, 0 = straight, NaN = a jump). Strings are UTF-16 and NUL-terminated; a string
 * list is nstr strings one after the other. The parts behind pointers are copied by the stand-in. */
#pragma pack(push, 1)
typedef struct _txtval { double w1, w2, dx, dy, sx, ld; } _txtval;
typedef struct _txtfnt { uint16_t name[32]; uint8_t charSet, pitchAndFamily, system, attribs; } _txtfnt;
typedef struct _text {                                  /* text line (1 string), text block */
    _txtval val;
    double x, y, dx1, dy1, dx2, dy2;
    _txtfnt fnt;
    uint16_t *str;
    uint32_t nstr;
    uint8_t fIns, fDrg, fFmt, fVar;
} _text;
typedef struct _point { double x, y, size; uint16_t pntType; uint8_t perc, fAbs; } _point;
typedef struct _line { double x1, y1, x2, y2; } _line;
typedef struct _circle { double xm, ym, rd; } _circle;
typedef struct _arc { double xm, ym, rd, a1, a2; } _arc;
typedef struct _dimension {
    _txtval val;
    double tx, ty, dx1, dy1, dx2, dy2, x1, y1, x2, y2, x3, y3, x4, y4;
    double a_hig, a_wid, a_qud, a_rad, a_len, value, len2, lenc;
    _txtfnt fnt;
    uint32_t hlrgb, trgb;
    uint16_t *str;
    uint32_t nstr;
    uint8_t hlwid, hlpen, twid, tpen, vpos, hpos, plft, prgt, xyon, reli;
    uint8_t nins, str2, para, edit, insd, mbox, arch, fill, ncut;
    uint8_t comm, flag, radk, brac, fase2, fase, dm, hlcut, txcut, pref, post;
} _dimension;
typedef struct _polygon { double *pnt; uint32_t n; } _polygon;                    /* spline */
typedef struct _macro { uint16_t *name, *info; uint32_t ninfo; } _macro;
typedef struct _xhatch {
    double fac, phi, vx, vy, rec[4];
    uint16_t *nam;
    double *ppt;
    uint32_t n;
} _xhatch;
typedef struct _ellipse { double xm, ym, ra, rb, an; } _ellipse;
typedef struct _ellarc { double xm, ym, ra, rb, an, a1, a2; } _ellarc;
typedef struct _polyln {
    double a_hig, a_wid, a_qud, a_rad, rec[4];
    double *ppt;
    uint32_t n;
    uint8_t fArea, fnFrame, atype, afill;
} _polyln;
typedef struct _bitmap { double box[6]; uint16_t flags; uint16_t fname[256]; } _bitmap;
typedef struct _midlin { double x, y, cLen, sLen, lLen, rad, radC, phi; } _midlin;
typedef struct _dview {
    double rec[4], mx, my, fac;
    double *ppt;
    uint8_t *bits;                      /* 8192 bytes layer bits, 8192 group bits; NULL = all set */
    uint32_t n;
    uint8_t ktyp, noFrm, reserved[6];
} _dview;
typedef struct _fembed { uint16_t *oname, *fname; uint16_t flags; uint8_t reserved[268]; } _fembed;
typedef struct _rtftext {
    double x, y, tx, ty, lx, ly, fac1, fac2;           /* top left, top line, left side down */
    uint8_t *data;
    uint32_t size, flags;
} _rtftext;
typedef struct _shwobj {
    double tmat[12];
    uint16_t *fname;
    uint8_t *ptr;
    uint32_t *data;
    uint32_t nptr, ndata;
    uint16_t typ, flags;
    uint8_t reserved[168];
} _shwobj;
#pragma pack(pop)

/* A 3D line: start and end point. */
typedef struct _lin3D { double x1, y1, z1, x2, y2, z2; } _lin3D;

struct ent_rec;
void host_copy_parts(struct ent_rec *e);               /* copy what e->data points to into e->parts */
void host_point_parts(uint16_t type, uint8_t *data, uint8_t *parts); /* repoint data into parts */
uint16_t DeleteEntity(uint32_t id);                    /* cadhost.c */


/* ---- notification codes and blocks, material libraries (notify.c, materials.c) ---- */

/* Codes of the host's notification entry Module1.MegaNotify(code, _nfypara*). */
enum {
    NFY_EXIT = 1, NFY_FREE, NFY_FNEW, NFY_DIALOG, NFY_LOAD, NFY_REDO, NFY_SAVE, NFY_UNDO,
    NFY_SWAPBUFFERS, NFY_ASKWHOLEMAC, NFY_COPYENT, NFY_DELENT, NFY_SELENT
};

/* One entity of a selection notification (COwNfy). */
typedef struct _ownfy {
    _applic appl;
    uint32_t id;
} _ownfy;

/* The block of a notification; the fields a code does not name stay unused. */
typedef struct _nfypara {
    uint16_t applId;     /* the add-in it is for, 0 = all (copy, delete, select) */
    uint16_t subReason;  /* NotifySubReason (copy, select) */
    uint32_t id;         /* entity id (ask whole macro, copy, delete) */
    _applic appl;        /* application data the host names (copy, delete) */
    uint32_t l1, l2;     /* ask whole macro */
    uint32_t flag;       /* dialog: displayed; swap buffers: reflection */
    int32_t answer;      /* in and out: copy allowed, delete retval, ask whole macro TriAnswer */
    uint32_t count;      /* select: entries in ptr */
    _ownfy *ptr;
} _nfypara;


/* ---- bodies (bodies.c) ---- */

/* A body as points and faces (CAdf). AdfSize sets the counts; BodyToAdf fills the two lists the
 * caller allocated for those counts and the body transform. */
typedef struct _Adf {
    uint32_t npnt;      /* points in pnt_lst */
    uint32_t npol;      /* ints in pol_lst */
    double *pnt_lst;    /* x, y, z per point, in the body's own coordinates */
    int32_t *pol_lst;   /* per face: its corner count, then the 0-based point indices */
    _mat44 ecs;         /* the body transform */
} _Adf;

/* An inverse (rubber band) drawing of a body (CDrawInvObj); ptr is the host's drawing state. */
typedef struct _DrawInvObj {
    int64_t ptr;
    uint32_t i;
    int64_t padMousePoint;
    int16_t stl;
    int32_t rgb;
    int16_t wid;
} _DrawInvObj;

/* One face or edge handed to the TraverseBody callback (CTrvObjSub). gdata by type: TT_Plane
 * normal[3], bpt[3]; TT_Line3D start[3], end[3]; TT_Ellipse centre[3], major[3], minor[3],
 * major radius, minor radius, start angle, end angle; TT_Cone the ellipse, sine, cosine;
 * TT_Sphere centre[3], radius; TT_Torus centre[3], normal[3], major radius, minor radius. */
typedef struct TraverseBodyPara_t {
    uint16_t type;      /* TraverseTypes */
    uint16_t reserved;
    uint32_t cnt;       /* running number of the face or edge */
    double gdata[15];
    uint32_t sub;       /* sub-entity handle */
    uint8_t reserved2[20];
} TraverseBodyPara_t;

/* The callback's answer: bit 1 breaks the loop, bit 0 counts a save (CB_Return). */
typedef int16_t (*TraverseBodyFunc)(TraverseBodyPara_t *data);

#define TRV_Trans 1     /* geometry in global coordinates, else in the body's own */
#define TRV_Edge 8      /* edges too, after the faces */

EXPORT void savecount(void);                           /* cadhost.c */


/* ---- stand-in internals shared by the source files of the stand-in ---- */

/* one entity of the drawing */
typedef struct ent_rec {
    uint32_t id;
    uint16_t type;
    _attribs attr;
    _applic appl;
    _mat44 ecs;
    uint8_t *data;  /* payload copy */
    int size;       /* payload bytes */
    uint8_t *parts; /* copy of the variable-length parts the payload points to */
    int partsSize;
} ent_rec;

void host_print(const char *fmt, ...);                 /* "cadhost: ..." line on stdout */
char *host_utf8(const uint16_t *s);                    /* malloc'd UTF-8 copy, "" for NULL */
int host_read_line(char *buf, int len);                /* one answer line, 0 at end of input */
int host_payload_size(uint16_t type);                  /* payload bytes of a type code */
ent_rec *host_find(uint32_t id);
uint32_t host_add(uint16_t type, const _attribs *attr, const void *data,
                  const _applic *appl, const _mat44 *ecs, uint32_t idPrev);
uint32_t host_new_id(void);                            /* an id no entity had before */
int host_count(void);
ent_rec *host_at(int i);

#endif
