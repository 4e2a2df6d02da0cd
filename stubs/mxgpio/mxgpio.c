/*
 * Stand-in for the PRP module card's driver mxgpio.dll and for the card behind it, built as
 * libmxgpio.so for Mono. It invents no value: the cards are what the plain text file
 * mxgpio.state beside this library says, one entry a line, numbers in hex:
 *     card <slave address>                               a card answers there (bus status 1)
 *     reg  <slave address> <port select> <offset> <value>  a 16-bit counter register half
 *     link <slave address> <PHY address> <status>
 *     gpio <slave address> <data>
 * Anything not listed reads 0, and a later line wins over an earlier one. Register halves come
 * back byte-swapped, as the card's bus delivers them.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <libgen.h>
#include <stdio.h>
#include <string.h>

static unsigned state(const char *kind, int keys, unsigned key0, unsigned key1, unsigned key2)
{
    Dl_info info;
    char path[4096], line[256], name[16];
    unsigned want[3] = { key0, key1, key2 }, v[4], result = 0;
    dladdr((void *)state, &info);
    snprintf(path, sizeof path, "%s", info.dli_fname);
    snprintf(line, sizeof line, "%s", dirname(path));
    snprintf(path, sizeof path, "%s/mxgpio.state", line);
    FILE *f = fopen(path, "r");
    while (f && fgets(line, sizeof line, f)) {
        int n = sscanf(line, "%15s %x %x %x %x", name, &v[0], &v[1], &v[2], &v[3]) - 1;
        if (n < keys || strcmp(name, kind) != 0)
            continue;
        int same = 1;
        for (int i = 0; i < keys; i++)
            same &= v[i] == want[i];
        if (same)
            result = n > keys ? v[keys] : 1;
    }
    if (f)
        fclose(f);
    return result;
}

int GetMdioBusStatus(unsigned char slaveAddr)
{
    return (int)state("card", 1, slaveAddr, 0, 0);
}

static int read_counter(unsigned char slaveAddr, unsigned char portSel, short counterOffset, unsigned short *counter)
{
    unsigned value = state("reg", 3, slaveAddr, portSel, (unsigned short)counterOffset);
    *counter = (unsigned short)(((value & 0xFF) << 8) | ((value >> 8) & 0xFF));
    return 0;
}

int GetRxCounter(unsigned char slaveAddr, unsigned char portSel, short counterOffset, unsigned short *rxCounter)
{
    return read_counter(slaveAddr, portSel, counterOffset, rxCounter);
}

int GetTxCounter(unsigned char slaveAddr, unsigned char portSel, short counterOffset, unsigned short *txCounter)
{
    return read_counter(slaveAddr, portSel, counterOffset, txCounter);
}

int GetLinkStatus(unsigned char slaveAddr, unsigned char phyAddr)
{
    return (int)state("link", 2, slaveAddr, phyAddr, 0);
}

int GetGpioData(unsigned char slaveAddr, unsigned char cmdCode)
{
    return (int)state("gpio", 1, slaveAddr, 0, 0);
}
