/*
 * Stand-in for Windows' kernel32 and the USB device behind it (not part of the program).
 * Built as libkernel32.so so that Mono's P/Invoke to "kernel32" lands here on Linux.
 * Exports only GetLogicalDrives, GetDriveTypeW, CreateFileW, DeviceIoControl and CloseHandle.
 * The device shows up as removable drive E: while the environment variable CALVORIX_DEVICE
 * names an existing image file; its state (system block, records, flash, transfer buffer)
 * lives in that file. Layout and commands: stubs/README.md.
 */
#define _GNU_SOURCE
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

#define API __attribute__((visibility("default")))

#define DEVICE_LETTER 'E'
#define DRIVE_NO_ROOT_DIR 1
#define DRIVE_REMOVABLE 2
#define DRIVE_FIXED 3
#define IOCTL_SCSI_PASS_THROUGH_DIRECT 0x4D014
#define SCSI_IOCTL_DATA_OUT 0
#define SCSI_IOCTL_DATA_IN 1

/* image layout */
#define HDR_SAFE_MODE 8       /* byte: 1 = device runs its loader */
#define HDR_FAIL_AFTER 12     /* uint32 LE: 0 = never; else DeviceIoControl fails once ANSWERED >= it */
#define HDR_ANSWERED 16       /* uint32 LE: DeviceIoControl calls answered so far */
#define HDR_CLOCK_OFFSET 24   /* int64 LE: device clock minus host clock, seconds */
#define OFF_SYSBLOCK 0x100
#define OFF_BUFFER 0x200
#define OFF_RECORDS 0x1000
#define RECORDS_SIZE 0x40000
#define OFF_FLASH (OFF_RECORDS + RECORDS_SIZE)
#define FLASH_SIZE 0x128000
#define IMAGE_SIZE (OFF_FLASH + FLASH_SIZE)
#define BUF_SIZE 1024

/* SCSI_PASS_THROUGH_DIRECT as laid out on 64-bit Windows (same natural alignment on x86_64) */
typedef struct
{
    uint16_t Length;
    uint8_t ScsiStatus;
    uint8_t PathId;
    uint8_t TargetId;
    uint8_t Lun;
    uint8_t CdbLength;
    uint8_t SenseInfoLength;
    uint8_t DataIn;
    uint32_t DataTransferLength;
    uint32_t TimeOutValue;
    void *DataBuffer;
    uint32_t SenseInfoOffset;
    uint8_t Cdb[16];
} SPTD;
_Static_assert(sizeof(SPTD) == 56, "SPTD layout");

typedef struct
{
    uint32_t magic;
    char path[];
} DevHandle;
#define HANDLE_MAGIC 0x43565258u

static const char *image_path(void)
{
    const char *p = getenv("CALVORIX_DEVICE");
    if (p == NULL || p[0] == 0 || access(p, R_OK | W_OK) != 0)
        return NULL;
    return p;
}

static uint32_t get32(const uint8_t *p) { return p[0] | p[1] << 8 | p[2] << 16 | (uint32_t)p[3] << 24; }
static void put32(uint8_t *p, uint32_t v) { p[0] = v; p[1] = v >> 8; p[2] = v >> 16; p[3] = v >> 24; }

static int64_t get64(const uint8_t *p)
{
    uint64_t v = 0;
    for (int i = 7; i >= 0; i--)
        v = v << 8 | p[i];
    return (int64_t)v;
}

static void put64(uint8_t *p, int64_t v)
{
    for (int i = 0; i < 8; i++)
        p[i] = (uint8_t)((uint64_t)v >> (8 * i));
}

static uint16_t block_sum(const uint8_t *b)
{
    uint16_t s = 0;
    for (int i = 0; i < 254; i++)
        s += b[i];
    return s;
}

static int block_sum_ok(const uint8_t *b)
{
    return block_sum(b) == (uint16_t)(b[254] << 8 | b[255]);
}

static int io(FILE *f, long off, void *p, size_t n, int write)
{
    if (fseek(f, off, SEEK_SET) != 0)
        return 0;
    return (write ? fwrite(p, 1, n, f) : fread(p, 1, n, f)) == n;
}

/* ---- drives ---- */

API uint32_t GetLogicalDrives(void)
{
    uint32_t mask = 1u << ('C' - 'A');
    if (image_path() != NULL)
        mask |= 1u << (DEVICE_LETTER - 'A');
    return mask;
}

/* root is "X:\" (or "X:") as UTF-16 */
API uint32_t GetDriveTypeW(const uint16_t *root)
{
    if (root == NULL)
        return DRIVE_NO_ROOT_DIR;
    uint16_t c = root[0] & ~0x20;
    if (root[1] != ':')
        return DRIVE_NO_ROOT_DIR;
    if (c == 'C')
        return DRIVE_FIXED;
    if (c == DEVICE_LETTER && image_path() != NULL)
        return DRIVE_REMOVABLE;
    return DRIVE_NO_ROOT_DIR;
}

/* only "\\.\E:" opens, while the image exists; the handle remembers the image's path */
API void *CreateFileW(const uint16_t *name, uint32_t access_, uint32_t share, void *security,
                      uint32_t disposition, uint32_t flags, void *templ)
{
    static const char want[] = "\\\\.\\?:";
    const char *p = image_path();
    (void)access_; (void)share; (void)security; (void)disposition; (void)flags; (void)templ;
    if (name == NULL || p == NULL)
        return (void *)-1;
    for (int i = 0; i < 6; i++)
    {
        uint16_t c = name[i];
        if (want[i] == '?' ? (c & ~0x20) != DEVICE_LETTER : c != (uint16_t)want[i])
            return (void *)-1;
    }
    if (name[6] != 0)
        return (void *)-1;
    DevHandle *h = malloc(sizeof(DevHandle) + strlen(p) + 1);
    h->magic = HANDLE_MAGIC;
    strcpy(h->path, p);
    return h;
}

API int32_t CloseHandle(void *handle)
{
    DevHandle *h = handle;
    if (h == NULL || h == (void *)-1 || h->magic != HANDLE_MAGIC)
        return 0;
    h->magic = 0;
    free(h);
    return 1;
}

/* ---- the device ---- */

static void fill_clock(uint8_t *b, int64_t offset)
{
    time_t t = time(NULL) + offset;
    struct tm tm;
    localtime_r(&t, &tm);
    b[26] = tm.tm_year - 100;
    b[27] = tm.tm_mon + 1;
    b[28] = tm.tm_mday;
    b[29] = tm.tm_hour;
    b[30] = tm.tm_min;
    b[31] = tm.tm_sec;
}

static int64_t clock_offset(const uint8_t *b)
{
    struct tm tm;
    memset(&tm, 0, sizeof tm);
    tm.tm_year = b[26] + 100;
    tm.tm_mon = b[27] - 1;
    tm.tm_mday = b[28];
    tm.tm_hour = b[29];
    tm.tm_min = b[30];
    tm.tm_sec = b[31];
    tm.tm_isdst = -1;
    return (int64_t)mktime(&tm) - (int64_t)time(NULL);
}

/* 1: done; 0: CHECK CONDITION (illegal request); -1: image unreadable */
static int run(FILE *f, uint8_t *hdr, SPTD *s)
{
    const uint8_t *cdb = s->Cdb;
    uint8_t *data = s->DataBuffer;
    uint32_t len = s->DataTransferLength;
    uint32_t addr = (uint32_t)cdb[3] << 16 | cdb[4] << 8 | cdb[5];
    uint8_t buf[BUF_SIZE];
    uint8_t blk[256];

    if (!io(f, OFF_BUFFER, buf, BUF_SIZE, 0))
        return -1;
    switch (cdb[0])
    {
    case 0x12: /* INQUIRY: standard 36 bytes */
    {
        uint8_t inq[36] = { 0x00, 0x80, 0x02, 0x02, 31 };
        memcpy(inq + 8, "CALVORIX", 8);
        memcpy(inq + 16, hdr[HDR_SAFE_MODE] ? "LOADER          " : "DEVICE          ", 16);
        memcpy(inq + 32, "1.00", 4);
        if (len > sizeof inq)
            len = sizeof inq;
        if (len > cdb[4])
            len = cdb[4];
        memcpy(data, inq, len);
        s->DataTransferLength = len;
        return 1;
    }
    case 0xC9: /* transfer buffer: cdb[2] 1 host to device, 2 device to host */
        if (len > BUF_SIZE)
            len = BUF_SIZE;
        if (cdb[2] == 1 && s->DataIn == SCSI_IOCTL_DATA_OUT)
        {
            memcpy(buf, data, len);
            return io(f, OFF_BUFFER, buf, BUF_SIZE, 1) ? 1 : -1;
        }
        if (cdb[2] == 2 && s->DataIn == SCSI_IOCTL_DATA_IN)
        {
            memcpy(data, buf, len);
            return 1;
        }
        return 0;
    case 0xCC: /* system block: cdb[2] 2 load into buffer, 1 store from buffer */
        if (cdb[2] == 2)
        {
            if (!io(f, OFF_SYSBLOCK, blk, 256, 0))
                return -1;
            int ok = block_sum_ok(blk);
            fill_clock(blk, get64(hdr + HDR_CLOCK_OFFSET));
            if (ok)
            {
                uint16_t sum = block_sum(blk);
                blk[254] = sum >> 8;
                blk[255] = sum & 0xFF;
            }
            memset(buf, 0, BUF_SIZE);
            memcpy(buf, blk, 256);
            return io(f, OFF_BUFFER, buf, BUF_SIZE, 1) ? 1 : -1;
        }
        if (cdb[2] == 1)
        {
            if (!block_sum_ok(buf))
                return 0;
            if (buf[26] | buf[27] | buf[28] | buf[29] | buf[30] | buf[31])
                put64(hdr + HDR_CLOCK_OFFSET, clock_offset(buf));
            return io(f, OFF_SYSBLOCK, buf, 256, 1) ? 1 : -1;
        }
        return 0;
    case 0xCB: /* load into buffer: cdb[2] 0 record area, 1 flash */
        if (cdb[2] == 0 && addr + BUF_SIZE <= RECORDS_SIZE)
            return io(f, OFF_RECORDS + addr, buf, BUF_SIZE, 0) && io(f, OFF_BUFFER, buf, BUF_SIZE, 1) ? 1 : -1;
        if (cdb[2] == 1 && addr + BUF_SIZE <= FLASH_SIZE)
            return io(f, OFF_FLASH + addr, buf, BUF_SIZE, 0) && io(f, OFF_BUFFER, buf, BUF_SIZE, 1) ? 1 : -1;
        return 0;
    case 0xCA: /* write buffer to flash */
        if (cdb[2] == 1 && addr + BUF_SIZE <= FLASH_SIZE)
            return io(f, OFF_FLASH + addr, buf, BUF_SIZE, 1) ? 1 : -1;
        return 0;
    }
    return 0;
}

API int32_t DeviceIoControl(void *handle, uint32_t code, void *in, uint32_t in_size, void *out,
                            uint32_t out_size, uint32_t *returned, void *overlapped)
{
    DevHandle *h = handle;
    const char *p = image_path();
    uint8_t hdr[256];
    SPTD *s = out;
    (void)overlapped;
    if (h == NULL || h == (void *)-1 || h->magic != HANDLE_MAGIC || p == NULL || strcmp(p, h->path) != 0)
        return 0;   /* no device behind the handle (unplugged) */
    if (code != IOCTL_SCSI_PASS_THROUGH_DIRECT || in == NULL || out == NULL
        || in_size < sizeof(SPTD) || out_size < sizeof(SPTD))
        return 0;
    if (in != out)
        memcpy(out, in, sizeof(SPTD));

    FILE *f = fopen(h->path, "r+b");
    if (f == NULL)
        return 0;
    if (!io(f, 0, hdr, sizeof hdr, 0))
    {
        fclose(f);
        return 0;
    }
    uint32_t fail_after = get32(hdr + HDR_FAIL_AFTER);
    uint32_t answered = get32(hdr + HDR_ANSWERED);
    if (fail_after != 0 && answered >= fail_after)
    {
        fclose(f);
        return 0;   /* the device stopped answering */
    }
    put32(hdr + HDR_ANSWERED, answered + 1);

    int r = run(f, hdr, s);
    if (r >= 0 && !io(f, 0, hdr, sizeof hdr, 1))
        r = -1;
    if (fclose(f) != 0)
        r = -1;
    if (r < 0)
        return 0;

    s->ScsiStatus = r ? 0 : 2;
    if (!r)
    {
        s->DataTransferLength = 0;
        if (s->SenseInfoLength >= 14 && s->SenseInfoOffset + s->SenseInfoLength <= out_size)
        {
            uint8_t *sense = (uint8_t *)out + s->SenseInfoOffset;
            memset(sense, 0, s->SenseInfoLength);
            sense[0] = 0x70;    /* fixed format, current */
            sense[2] = 0x05;    /* ILLEGAL REQUEST */
            sense[7] = 10;
            sense[12] = 0x24;   /* INVALID FIELD IN CDB */
        }
    }
    if (returned != NULL)
        *returned = r ? sizeof(SPTD) : s->SenseInfoOffset + s->SenseInfoLength;
    return 1;
}
