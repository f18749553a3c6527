/* Stand-in for the serial-port card reader and its driver MasterRD.dll, which these machines lack.
   The card on the reader is MASTERRD_CARD, its serial as hex bytes; unset or empty: no card. */
#include <stdio.h>
#include <stdlib.h>

static int port_open;

static const char *card(void)
{
    const char *c = getenv("MASTERRD_CARD");
    return port_open && c && *c ? c : NULL;
}

int rf_init_com(int port, int baud)
{
    port_open = 1;
    return 0;
}

int rf_request(short icdev, unsigned char model, short *tag_type)
{
    return card() ? 0 : 1;
}

int rf_anticoll(short icdev, unsigned char bcnt, unsigned char *snr, unsigned char *len)
{
    const char *c = card();
    unsigned char n = 0;
    if (!c)
        return 1;
    while (sscanf(c + 2 * n, "%2hhx", &snr[n]) == 1)
        n++;
    *len = n;
    return 0;
}

int rf_ClosePort(void)
{
    port_open = 0;
    return 0;
}
