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

/* The common part of an entity; data points at its payload (in a read, at the _edta buffer). */
typedef struct _entity {
    uint16_t type;
    uint16_t reserved;
    uint32_t id;
    _attribs attr;
    _applic appl;
    void *data;
} _entity;

/* Buffer a payload is read into; large enough for every kind. */
#define EDTA_SIZE 1024
typedef struct _edta { uint8_t b[EDTA_SIZE]; } _edta;

/* A 3D body handle and its flags; the payload of an MT_OBJ3D entity (12 bytes, packed). */
#pragma pack(push, 4)
typedef struct _Obj3D { int64_t hdl; uint32_t flags; } _Obj3D;
#pragma pack(pop)

/* ---- entity payloads and the entity functions (entities.c) ---- */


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
} ent_rec;

void host_print(const char *fmt, ...);                 /* "cadhost: ..." line on stdout */
char *host_utf8(const uint16_t *s);                    /* malloc'd UTF-8 copy, "" for NULL */
int host_read_line(char *buf, int len);                /* one answer line, 0 at end of input */
int host_payload_size(uint16_t type);                  /* payload bytes of a type code */
ent_rec *host_find(uint32_t id);
uint32_t host_add(uint16_t type, const _attribs *attr, const void *data,
                  const _applic *appl, const _mat44 *ecs, uint32_t idPrev);
int host_count(void);
ent_rec *host_at(int i);

#endif
