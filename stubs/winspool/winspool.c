/*
 * Stand-in for the Windows spooler (winspool.drv), which Mono lacks: the raw-printing calls that
 * RawPrinterHelper imports. Each document's bytes are appended, unchanged, to the file
 * "<printer name>.prn" in the spool folder named by LABELPRINT_SPOOL (default /tmp/labelprint-spool).
 * Built as libwinspool.Drv.so beside the program.
 */
#include <errno.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

typedef struct {
    char name[512];
    FILE *document;
} printer_t;

typedef struct {
    const char *pDocName;
    const char *pOutputFile;
    const char *pDataType;
} DOCINFOA;

static const char *spool_folder(void)
{
    const char *folder = getenv("LABELPRINT_SPOOL");
    return folder && *folder ? folder : "/tmp/labelprint-spool";
}

int OpenPrinterA(const char *name, printer_t **handle, void *defaults)
{
    (void)defaults;
    if (!name || !*name || strchr(name, '/') || strlen(name) >= sizeof((*handle)->name))
        return 0;
    printer_t *printer = calloc(1, sizeof(printer_t));
    if (!printer)
        return 0;
    strcpy(printer->name, name);
    *handle = printer;
    return 1;
}

int ClosePrinter(printer_t *printer)
{
    if (!printer)
        return 0;
    if (printer->document)
        fclose(printer->document);
    free(printer);
    return 1;
}

int StartDocPrinterA(printer_t *printer, int level, DOCINFOA *info)
{
    char path[1024];
    if (!printer || printer->document || level != 1)
        return 0;
    if (info && info->pDataType && strcmp(info->pDataType, "RAW") != 0)
        return 0;
    if (mkdir(spool_folder(), 0777) != 0 && errno != EEXIST)
        return 0;
    snprintf(path, sizeof(path), "%s/%s.prn", spool_folder(), printer->name);
    printer->document = fopen(path, "ab");
    return printer->document ? 1 : 0;
}

int StartPagePrinter(printer_t *printer)
{
    return printer && printer->document ? 1 : 0;
}

int WritePrinter(printer_t *printer, const void *bytes, int count, int *written)
{
    *written = 0;
    if (!printer || !printer->document || count < 0)
        return 0;
    *written = (int)fwrite(bytes, 1, (size_t)count, printer->document);
    return *written == count ? 1 : 0;
}

int EndPagePrinter(printer_t *printer)
{
    return printer && printer->document ? 1 : 0;
}

int EndDocPrinter(printer_t *printer)
{
    if (!printer || !printer->document)
        return 0;
    int closed = fclose(printer->document) == 0;
    printer->document = NULL;
    return closed ? 1 : 0;
}
