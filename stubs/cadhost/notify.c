/*
 * STAND-IN for the CAD host program (see cadhost.h): builds the block of a notification that
 * cadhost.exe sends through Module1.MegaNotify, from the drawing and the numbers named after the
 * notification on the command line.
 */
#include "cadhost.h"
#include <string.h>

static _ownfy selected[64];

/* The application data of entity id (zero when there is none) names the add-in it is for. */
static void owner(uint32_t id, _nfypara *para)
{
    ent_rec *e = host_find(id);
    para->id = id;
    if (e)
        para->appl = e->appl;
    para->applId = para->appl.id;
}

/*
 * n[] per code: dialog and swap buffers <flag>, ask whole macro <id>, copy <reason> <id>,
 * delete <id>, select <reason> <id>...; answer starts as copy allowed, not deleted, don't know.
 */
EXPORT void cadhost_notify_block(int code, const uint32_t *n, int cnt, _nfypara *para)
{
    memset(para, 0, sizeof *para);
    uint32_t a = cnt > 0 ? n[0] : 0, b = cnt > 1 ? n[1] : 0;
    switch (code) {
    case NFY_DIALOG: case NFY_SWAPBUFFERS:
        para->flag = cnt > 0 ? a : 1;
        break;
    case NFY_ASKWHOLEMAC:
        owner(a, para);
        para->l1 = para->appl.L1;
        para->l2 = para->appl.L2;
        para->answer = 2;
        break;
    case NFY_COPYENT:
        para->subReason = (uint16_t)a;
        owner(b, para);
        para->answer = 1;
        break;
    case NFY_DELENT:
        owner(a, para);
        break;
    case NFY_SELENT:
        para->subReason = (uint16_t)a;
        para->ptr = selected;
        for (int i = 1; i < cnt && para->count < 64; i++) {
            ent_rec *e = host_find(n[i]);
            _ownfy *o = &selected[para->count++];
            memset(o, 0, sizeof *o);
            o->id = n[i];
            if (e)
                o->appl = e->appl;
            /* one owner for all entries is named, else the notification goes to all */
            para->applId = para->count == 1 || para->applId == o->appl.id ? o->appl.id : 0;
        }
        break;
    }
}
