/* Stand-in for SonixUSB.dll, the driver of the TH1000 USB thermometer (no device here).
 * Readings come from the text file named by SONIXUSB_READINGS: one line "thermocouple inside"
 * in degrees C per reading, cycled. No such file: OpenUSBDevice returns -1.
 * The calibration written by command 0x81 is kept in "<readings file>.calib", so it survives
 * the program restarting itself. Byte layout as Form1 reads it (all buffers 9 bytes). */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <stdint.h>

static unsigned char reply[9];
static int version_part = -1;
static long next_line;

static const char *readings_path(void)
{
    return getenv("SONIXUSB_READINGS");
}

static FILE *open_calib(const char *mode)
{
    char path[4096];
    const char *p = readings_path();
    if (!p)
        return NULL;
    snprintf(path, sizeof path, "%s.calib", p);
    return fopen(path, mode);
}

intptr_t OpenUSBDevice(int vid, int pid)
{
    const char *p = readings_path();
    FILE *f = p && vid == 0x0C45 && pid == 0x7403 ? fopen(p, "r") : NULL;
    if (!f)
        return -1;
    fclose(f);
    return 1;
}

int CloseUSBDevice(intptr_t device)
{
    return 1;
}

unsigned int GetErrorMsg(void *message, unsigned int size)
{
    return 0;
}

unsigned short GetOutputLength(intptr_t device)
{
    return 9;
}

unsigned short GetInputLength(intptr_t device)
{
    return 9;
}

/* Next line of the readings file, starting again at the top after the last one. */
static int next_reading(double *thermocouple, double *inside)
{
    FILE *f = readings_path() ? fopen(readings_path(), "r") : NULL;
    char line[256];
    long n = 0;
    int found = 0;
    if (!f)
        return 0;
    while (fgets(line, sizeof line, f))
        if (sscanf(line, "%lf %lf", thermocouple, inside) == 2 && n++ == next_line) {
            found = 1;
            break;
        }
    if (!found && n > 0) {
        rewind(f);
        while (fgets(line, sizeof line, f))
            if (sscanf(line, "%lf %lf", thermocouple, inside) == 2)
                break;
        next_line = 0;
    }
    next_line++;
    fclose(f);
    return n > 0;
}

int WriteUSB(intptr_t device, unsigned char *buffer, unsigned int length, unsigned long *written)
{
    double thermocouple, inside;
    int raw, in_offset = 0, tc_offset = 0;
    FILE *f;
    if (device == -1 || length < 9)
        return 0;
    memset(reply, 0, sizeof reply);
    version_part = -1;
    switch (buffer[2]) {
    case 0x80: /* read: inside as 16-bit two's complement of C*256, thermocouple as C*4 */
        if (!next_reading(&thermocouple, &inside))
            return 0;
        raw = (int)(inside * 16 + (inside < 0 ? -0.5 : 0.5)) * 16;
        reply[3] = (raw >> 8) & 0xFF;
        reply[4] = raw & 0xFF;
        raw = thermocouple <= 0 ? 0 : (int)(thermocouple * 4 + 0.5);
        if (raw > 0xFFFF)
            raw = 0xFFFF;
        reply[5] = raw >> 8;
        reply[6] = raw & 0xFF;
        break;
    case 0x82: /* read calibration: inside offset, thermocouple offset * 4 */
        f = open_calib("r");
        if (f) {
            if (fscanf(f, "%d %d", &in_offset, &tc_offset) != 2)
                in_offset = tc_offset = 0;
            fclose(f);
        }
        reply[3] = in_offset & 0xFF;
        reply[4] = tc_offset & 0xFF;
        break;
    case 0x81: /* write calibration */
        f = open_calib("w");
        if (!f)
            return 0;
        fprintf(f, "%d %d\n", buffer[4], buffer[5]);
        fclose(f);
        break;
    case 0x86: /* version, read as two pieces of text */
        version_part = 0;
        break;
    }
    *written = length;
    return 1;
}

int ReadUSB(intptr_t device, unsigned char *buffer, unsigned int length, unsigned long *read)
{
    static const char *version[] = { "TH1000", " V2.0" };
    if (device == -1)
        return 0;
    if (version_part >= 0 && version_part < 2) {
        memset(buffer, 0, length);
        strncpy((char *)buffer, version[version_part++], length);
        if (version_part == 2)
            version_part = -1;
    } else
        memcpy(buffer, reply, length < 9 ? length : 9);
    *read = length;
    return 1;
}
