/*
 * STAND-IN for the CAD host program (see cadhost.h): material libraries. A library is a plain
 * text file with one material name a line; selecting an entry makes it a material of the host,
 * numbered from 1 (0 is no material), and the current material of the host.
 */
#include "cadhost.h"
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct mat_lib {
    int cnt;
    char **names;
    uint32_t *matNo;  /* host material of each entry, 0 while not selected */
} mat_lib;

/* The host's materials: the name of material k+1, NULL when deleted. */
static char *materials[256];
static int nMaterials;
static uint32_t currentMaterial;

static mat_lib *lib_of(uint64_t h) { return (mat_lib *)(uintptr_t)h; }

/* Reads the library file into *lib; returns the number of materials, 0 when it cannot be read. */
EXPORT int ReadMatLib(uint64_t *lib, const uint16_t *fname)
{
    char *f = host_utf8(fname), line[256];
    FILE *in = fopen(f, "r");
    free(f);
    *lib = 0;
    if (!in)
        return 0;
    mat_lib *m = calloc(1, sizeof *m);
    while (fgets(line, sizeof line, in)) {
        line[strcspn(line, "\r\n")] = 0;
        if (!*line)
            continue;
        m->names = realloc(m->names, (m->cnt + 1) * sizeof *m->names);
        m->matNo = realloc(m->matNo, (m->cnt + 1) * sizeof *m->matNo);
        m->names[m->cnt] = strdup(line);
        m->matNo[m->cnt++] = 0;
    }
    fclose(in);
    *lib = (uint64_t)(uintptr_t)m;
    return m->cnt;
}

/* The name of entry idx as 8-bit chars, cut to len-1; "" for an index outside the library. */
EXPORT void MaterialName(uint64_t lib, uint32_t idx, char *buf, uint32_t len)
{
    mat_lib *m = lib_of(lib);
    if (!len)
        return;
    buf[0] = 0;
    if (m && idx < (uint32_t)m->cnt) {
        strncpy(buf, m->names[idx], len - 1);
        buf[len - 1] = 0;
    }
}

/* Makes entry idx the current material, creating it in the host first; returns its number. */
EXPORT uint32_t SelectMaterial(uint64_t lib, uint32_t idx)
{
    mat_lib *m = lib_of(lib);
    if (!m || idx >= (uint32_t)m->cnt)
        return 0;
    if (!m->matNo[idx] || !materials[m->matNo[idx] - 1]) {
        if (nMaterials == 256)
            return 0;
        materials[nMaterials++] = strdup(m->names[idx]);
        m->matNo[idx] = (uint32_t)nMaterials;
    }
    currentMaterial = m->matNo[idx];
    host_print("SelectMaterial %u %s", currentMaterial, m->names[idx]);
    return currentMaterial;
}

/* Deletes material matNo of the host; returns 1, or 0 when there is no such material. */
EXPORT uint32_t DelMaterial(uint32_t matNo)
{
    if (matNo < 1 || matNo > (uint32_t)nMaterials || !materials[matNo - 1])
        return 0;
    free(materials[matNo - 1]);
    materials[matNo - 1] = NULL;
    if (currentMaterial == matNo)
        currentMaterial = 0;
    return 1;
}

/*
 * The dialog lists the first cnt entries with idx preselected and reads the choice, one line: an
 * index, or an empty line for the preselected one. The choice is selected and its material number
 * returned; -1 when the dialog is cancelled (no line, or an index outside the list).
 */
EXPORT int DoMaterialDlg(uint64_t lib, uint32_t idx, uint32_t cnt)
{
    mat_lib *m = lib_of(lib);
    char line[64], *end;
    if (!m)
        return -1;
    if (cnt > (uint32_t)m->cnt)
        cnt = (uint32_t)m->cnt;
    for (uint32_t i = 0; i < cnt; i++)
        host_print("material %u %s%s", i, m->names[i], i == idx ? " *" : "");
    if (!host_read_line(line, sizeof line))
        return -1;
    unsigned long choice = *line ? strtoul(line, &end, 10) : idx;
    if ((*line && *end) || choice >= cnt)
        return -1;
    return (int)SelectMaterial(lib, (uint32_t)choice);
}

/* Frees the library and deletes the host materials made from its entries. */
EXPORT void FreeMatLib(uint64_t lib, uint32_t cnt)
{
    mat_lib *m = lib_of(lib);
    if (!m)
        return;
    for (int i = 0; i < m->cnt && i < (int)cnt; i++)
        DelMaterial(m->matNo[i]);
    for (int i = 0; i < m->cnt; i++)
        free(m->names[i]);
    free(m->names);
    free(m->matNo);
    free(m);
}
