/*
 * Stand-in for PSDBAccess.dll, the host tax program's native client-database library that
 * 002_IntuitProSeries calls through DllImport. Not the host's code: a plain replacement holding
 * only the entry points that PSTaxAPI reaches.
 *
 * The environment variable PSDBACCESS_DATA names a text file. Its lines are settings
 *   TempFolder=<folder, ending with a separator>   (the temp folder of proforma and import files)
 *   SaveLocation=<folder>                          (where scanned documents are saved)
 *   UseDMS=<0|1>                                   (use the DMS program for imports)
 * and clients, one a line:
 *   Client=<GUID>|<client number>|<data path>|<status>|<locked by, empty when not locked>
 * A client is looked up by its GUID or its data path. DB_UpdateStatus writes the file back.
 * Returned strings are malloc'ed: the marshaller frees them.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define MAXC 256
typedef struct { char guid[128], number[64], path[512], status[16], locked[128]; } client_t;
static client_t clients[MAXC];
static int nclients;
static char temp_folder[512], save_location[512], use_dms[8];

static char *dup(const char *s) { char *r = malloc(strlen(s) + 1); strcpy(r, s); return r; }
static const char *data_file(void) { return getenv("PSDBACCESS_DATA"); }

static void field(char **p, char *out, size_t n)
{
    char *end = strchr(*p, '|');
    size_t len = end ? (size_t)(end - *p) : strlen(*p);
    if (len >= n) len = n - 1;
    memcpy(out, *p, len); out[len] = 0;
    *p = end ? end + 1 : *p + strlen(*p);
}

static void load(void)
{
    char line[2048];
    FILE *f = data_file() ? fopen(data_file(), "r") : NULL;
    nclients = 0; temp_folder[0] = save_location[0] = use_dms[0] = 0;
    if (!f) return;
    while (fgets(line, sizeof line, f)) {
        char *p;
        line[strcspn(line, "\r\n")] = 0;
        if (!strncmp(line, "TempFolder=", 11)) snprintf(temp_folder, sizeof temp_folder, "%s", line + 11);
        else if (!strncmp(line, "SaveLocation=", 13)) snprintf(save_location, sizeof save_location, "%s", line + 13);
        else if (!strncmp(line, "UseDMS=", 7)) snprintf(use_dms, sizeof use_dms, "%s", line + 7);
        else if (!strncmp(line, "Client=", 7) && nclients < MAXC) {
            client_t *c = &clients[nclients++];
            p = line + 7;
            field(&p, c->guid, sizeof c->guid); field(&p, c->number, sizeof c->number);
            field(&p, c->path, sizeof c->path); field(&p, c->status, sizeof c->status);
            field(&p, c->locked, sizeof c->locked);
        }
    }
    fclose(f);
}

static int save(void)
{
    int i;
    FILE *f = data_file() ? fopen(data_file(), "w") : NULL;
    if (!f) return 0;
    fprintf(f, "TempFolder=%s\nSaveLocation=%s\nUseDMS=%s\n", temp_folder, save_location, use_dms);
    for (i = 0; i < nclients; i++)
        fprintf(f, "Client=%s|%s|%s|%s|%s\n", clients[i].guid, clients[i].number, clients[i].path,
                clients[i].status, clients[i].locked);
    return fclose(f) == 0;
}

static client_t *find(const char *id)
{
    int i;
    for (i = 0; id && *id && i < nclients; i++)
        if (!strcmp(clients[i].guid, id) || !strcmp(clients[i].path, id)) return &clients[i];
    return NULL;
}

void DB_Init(void) { load(); }
void DB_Release(void) { nclients = 0; }
int DB_IsClientFound(const char *id) { return find(id) ? 1 : 0; }

int DB_UpdateStatus(const char *id, const char *status)
{
    client_t *c = find(id);
    if (!c) return 0;
    snprintf(c->status, sizeof c->status, "%s", status);
    return save();
}

char *DB_CheckForLockedClient(const char *guid, const char *number)
{
    client_t *c = find(guid);
    (void)number;
    return dup(c ? c->locked : "");
}

char *DB_GetClientPathFromGUID(const char *guid)
{
    client_t *c = find(guid);
    return dup(c ? c->path : "");
}

char *GetProSeriesOBIRTempFolder(void) { load(); return dup(temp_folder); }
char *GetProSeriesOBSaveLocation(void) { load(); return dup(save_location); }
int UseDMSIntegrationForTaxImport(void) { load(); return atoi(use_dms) == 1 ? 1 : 0; }

/* The host decrypts the proforma file; the stand-in keeps it as it is and copies it to
 * <temp folder><name>.pfm. */
char *GetProformaFileName(int *error, const char *encrypted, const char *name)
{
    char out[1100], buf[8192];
    size_t n;
    FILE *in = fopen(encrypted, "rb"), *o;
    *error = 1;
    if (!in) return dup("");
    load();
    snprintf(out, sizeof out, "%s%s.pfm", temp_folder, name);
    o = fopen(out, "wb");
    if (!o) { fclose(in); return dup(""); }
    while ((n = fread(buf, 1, sizeof buf, in)) > 0) fwrite(buf, 1, n, o);
    fclose(in);
    *error = fclose(o) == 0 ? 0 : 1;
    return dup(*error ? "" : out);
}
