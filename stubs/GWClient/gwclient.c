/* Stand-in for the native gateway client (GWClient.dll) that the default gateway client calls through
 * P/Invoke: the maker's library cannot be had. It knows one communication driver (TCP/IP), connects to
 * a gateway over TCP (parameter 1: host name as UTF-8 text, parameter 2: port as a 32-bit number) and
 * speaks the line protocol of the controller stand-in (stubs/Controller/Controller.cs). Each Begin call
 * completes at once; its End call hands out the stored result. Strings to the callbacks are UTF-16. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#include <netdb.h>
#include <sys/socket.h>

#define ERR_OK 0
#define ERR_FAILED 1
#define ERR_PARAMETER 2
#define ERR_GATEWAY_CONNECTION_CLOSED 0x100
#define ERR_CHANNEL_INVALID_HANDLE 0x200
#define ERR_NET_NOT_CONNECTED 0x303
#define ERR_NET_PROTOCOL_ID 0x306
#define MAX_GATEWAYS 16

typedef struct { void *pUser; uint32_t hRequest; int32_t nResult; } ASYNCRESULT;
typedef struct { uint32_t dwParamId; uint32_t dwType; void *pValue; } PARAMETER;
typedef struct { uint8_t *address; uint16_t usLength; } NODEADDR;
typedef struct { int32_t nAddressType, nAddressOffset, nLength; uint8_t *pAddress; } PEERADDR;
typedef struct { uint16_t wPriority; uint32_t dwTimeout; } CHANNELQOS;
typedef struct { uint8_t *data; uint32_t nCount; } PDU;
typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } GUID;
typedef struct { int32_t nNumParams; void *pParams; } PARAMDEFLIST;
typedef void (*ENUMCB)(uint32_t, const GUID *, const uint16_t *, const PARAMDEFLIST *, uint8_t, int32_t);
typedef void (*NODECB2)(uintptr_t, NODEADDR, NODEADDR, int32_t, uint32_t, uint32_t, uint32_t,
                        const uint16_t *, const uint16_t *, const uint16_t *);

static struct { int fd; FILE *in; } s_gw[MAX_GATEWAYS];
static struct { uint32_t hChannel, dwBufferSize; PDU resp; } s_last; /* outputs of the last Begin call */

static void to_utf16(const char *src, uint16_t *dst, size_t n)
{
    size_t i = 0;
    for (; src[i] && i + 1 < n; i++) dst[i] = (unsigned char)src[i];
    dst[i] = 0;
}

static int finish(ASYNCRESULT *ar, int nResult)
{
    if (ar) { ar->nResult = nResult; ar->hRequest = 1; }
    return nResult;
}

/* Sends one line and reads the answer's first line into buf; a gateway error code, or ERR_OK. */
static int exchange(uint32_t hGw, const char *line, char *buf, size_t n)
{
    if (hGw >= MAX_GATEWAYS || !s_gw[hGw].in) return ERR_GATEWAY_CONNECTION_CLOSED;
    size_t len = strlen(line);
    if (send(s_gw[hGw].fd, line, len, MSG_NOSIGNAL) != (ssize_t)len || send(s_gw[hGw].fd, "\n", 1, MSG_NOSIGNAL) != 1)
        return ERR_GATEWAY_CONNECTION_CLOSED;
    if (!fgets(buf, (int)n, s_gw[hGw].in)) return ERR_GATEWAY_CONNECTION_CLOSED;
    buf[strcspn(buf, "\r\n")] = 0;
    if (strncmp(buf, "ERR ", 4) == 0) return atoi(buf + 4);
    return strncmp(buf, "OK", 2) == 0 || strncmp(buf, "NODE", 4) == 0 || strcmp(buf, "END") == 0 ? ERR_OK : ERR_NET_PROTOCOL_ID;
}

void GetInterfaceVersion(uint16_t *wMajor, uint16_t *wMinor) { *wMajor = 3; *wMinor = 5; }

int MainClientInit(void) { return ERR_OK; }

int MainClientExit(void)
{
    for (uint32_t i = 0; i < MAX_GATEWAYS; i++)
        if (s_gw[i].in) { fclose(s_gw[i].in); s_gw[i].in = NULL; }
    return ERR_OK;
}

void EnumCommDrivers(ENUMCB cb)
{
    GUID tcp = { 0x1A8061B1, 0xCBEF, 0x4374, { 0x91, 0x0E, 0x34, 0x75, 0x8A, 0x8B, 0x91, 0x4C } };
    PARAMDEFLIST params = { 2, NULL };
    uint16_t name[32];
    to_utf16("TCP/IP", name, 32);
    cb(1, &tcp, name, &params, 1, 1000);
}

int BeginConnectToGateway(uint32_t hDriver, int nNumParams, PARAMETER *pParams, uint32_t *phGateway, ASYNCRESULT *ar)
{
    const char *host = NULL;
    uint32_t port = 0;
    char service[16], buf[256];
    struct addrinfo hints = { 0 }, *res = NULL;
    *phGateway = 0xFFFFFFFF;
    if (hDriver != 1) return finish(ar, ERR_PARAMETER);
    for (int i = 0; i < nNumParams; i++) {
        if (pParams[i].dwParamId == 1) host = (const char *)pParams[i].pValue;
        if (pParams[i].dwParamId == 2 && pParams[i].pValue) port = *(uint32_t *)pParams[i].pValue;
    }
    if (!host || !port) return finish(ar, ERR_PARAMETER);
    uint32_t h = 0;
    while (h < MAX_GATEWAYS && s_gw[h].in) h++;
    if (h == MAX_GATEWAYS) return finish(ar, ERR_FAILED);
    snprintf(service, sizeof service, "%u", port);
    hints.ai_socktype = SOCK_STREAM;
    if (getaddrinfo(host, service, &hints, &res) != 0) return finish(ar, ERR_NET_NOT_CONNECTED);
    int fd = socket(res->ai_family, SOCK_STREAM, 0);
    if (fd < 0 || connect(fd, res->ai_addr, res->ai_addrlen) != 0) {
        if (fd >= 0) close(fd);
        freeaddrinfo(res);
        return finish(ar, ERR_NET_NOT_CONNECTED);
    }
    freeaddrinfo(res);
    s_gw[h].fd = fd;
    s_gw[h].in = fdopen(fd, "r");
    int nResult = exchange(h, "HELLO", buf, sizeof buf);
    if (nResult != ERR_OK) { fclose(s_gw[h].in); s_gw[h].in = NULL; return finish(ar, nResult); }
    *phGateway = h;
    s_last.hChannel = h;
    return finish(ar, ERR_OK);
}

int EndConnectToGateway(ASYNCRESULT *ar, uint32_t *phGateway)
{
    if (ar->nResult == ERR_OK) *phGateway = s_last.hChannel;
    return ar->nResult;
}

int DisconnectFromGateway(uint32_t hGateway)
{
    if (hGateway >= MAX_GATEWAYS || !s_gw[hGateway].in) return ERR_GATEWAY_CONNECTION_CLOSED;
    fclose(s_gw[hGateway].in);
    s_gw[hGateway].in = NULL;
    return ERR_OK;
}

static void parse_address(const char *text, NODEADDR *addr, uint8_t *bytes)
{
    addr->address = bytes;
    addr->usLength = 0;
    while (*text && addr->usLength < 16) {
        unsigned v = (unsigned)strtoul(text, (char **)&text, 16);
        bytes[2 * addr->usLength] = (uint8_t)(v >> 8);
        bytes[2 * addr->usLength + 1] = (uint8_t)v;
        addr->usLength++;
        if (*text == '.') text++;
    }
}

int BeginIncrementalResolveAllNodes2(uint32_t hGateway, uintptr_t dwUser, NODECB2 cb, ASYNCRESULT *ar)
{
    char buf[512];
    int nResult = exchange(hGateway, "RESOLVE", buf, sizeof buf);
    while (nResult == ERR_OK && strcmp(buf, "END") != 0) {
        /* NODE <address> <max channels> <type> <id> <version> <node>|<device>|<vendor> */
        char address[64], names[256];
        unsigned maxCh, type, id, version;
        if (sscanf(buf, "NODE %63s %u %u %u %u %255[^\n]", address, &maxCh, &type, &id, &version, names) == 6) {
            uint8_t bytes[32], none[2] = { 0, 0 };
            NODEADDR to, parent = { none, 0 };
            uint16_t node[128], device[128], vendor[128];
            char *device8 = strchr(names, '|'), *vendor8 = device8 ? strchr(device8 + 1, '|') : NULL;
            if (device8) *device8++ = 0;
            if (vendor8) *vendor8++ = 0;
            parse_address(address, &to, bytes);
            to_utf16(names, node, 128);
            to_utf16(device8 ? device8 : "", device, 128);
            to_utf16(vendor8 ? vendor8 : "", vendor, 128);
            cb(dwUser, to, parent, (int32_t)maxCh, type, id, version, node, device, vendor);
        }
        if (!fgets(buf, sizeof buf, s_gw[hGateway].in)) return finish(ar, ERR_GATEWAY_CONNECTION_CLOSED);
        buf[strcspn(buf, "\r\n")] = 0;
    }
    return finish(ar, nResult);
}

int EndIncrementalResolveAllNodes(ASYNCRESULT *ar) { return ar->nResult; }

int BeginOpenChannel(uint32_t hGateway, NODEADDR addrTo, CHANNELQOS qos, uint32_t *phChannel,
                     uint32_t *pdwCommBufferSize, uint8_t *pbyTargetByteOrder, ASYNCRESULT *ar)
{
    char line[128] = "OPEN ", buf[128];
    for (int i = 0; i < addrTo.usLength; i++)
        sprintf(line + strlen(line), "%s%02X%02X", i ? "." : "", addrTo.address[2 * i], addrTo.address[2 * i + 1]);
    int nResult = exchange(hGateway, line, buf, sizeof buf);
    *phChannel = 0xFFFFFFFF;
    *pdwCommBufferSize = 0;
    *pbyTargetByteOrder = 0;
    if (nResult == ERR_OK) {
        sscanf(buf, "OK %u %u", phChannel, pdwCommBufferSize);
        s_last.hChannel = *phChannel;
        s_last.dwBufferSize = *pdwCommBufferSize;
    }
    return finish(ar, nResult);
}

int BeginOpenChannel2(uint32_t hGateway, PEERADDR addrTo, CHANNELQOS qos, uint32_t *phChannel,
                      uint32_t *pdwCommBufferSize, uint8_t *pbyTargetByteOrder, ASYNCRESULT *ar)
{
    NODEADDR node = { addrTo.pAddress, (uint16_t)addrTo.nLength };
    return BeginOpenChannel(hGateway, node, qos, phChannel, pdwCommBufferSize, pbyTargetByteOrder, ar);
}

int EndOpenChannel(ASYNCRESULT *ar, uint32_t *phChannel, uint32_t *pdwCommBufferSize, uint8_t *pbyTargetByteOrder)
{
    *phChannel = ar->nResult == ERR_OK ? s_last.hChannel : 0xFFFFFFFF;
    *pdwCommBufferSize = ar->nResult == ERR_OK ? s_last.dwBufferSize : 0;
    *pbyTargetByteOrder = 0;
    return ar->nResult;
}

int BeginSendRequest(uint32_t hGateway, uint32_t hChannel, PDU pduRequest, PDU *ppduResponse, ASYNCRESULT *ar)
{
    size_t n = 32 + 2 * pduRequest.nCount;
    char *line = malloc(n), *buf = malloc(n + 65536);
    int pos = sprintf(line, "REQ %u ", hChannel);
    for (uint32_t i = 0; i < pduRequest.nCount; i++) pos += sprintf(line + pos, "%02X", pduRequest.data[i]);
    if (pduRequest.nCount == 0) strcat(line, "-");
    int nResult = exchange(hGateway, line, buf, n + 65536);
    ppduResponse->data = NULL;
    ppduResponse->nCount = 0;
    if (nResult == ERR_OK) {
        const char *hex = buf + 3;
        size_t len = strcmp(hex, "-") == 0 ? 0 : strlen(hex) / 2;
        ppduResponse->data = malloc(len ? len : 1);
        for (size_t i = 0; i < len; i++) sscanf(hex + 2 * i, "%2hhx", &ppduResponse->data[i]);
        ppduResponse->nCount = (uint32_t)len;
    }
    s_last.resp = *ppduResponse;
    free(line);
    free(buf);
    return finish(ar, nResult);
}

int EndSendRequest(ASYNCRESULT *ar, PDU *ppduResp)
{
    if (ar->nResult == ERR_OK) *ppduResp = s_last.resp;
    return ar->nResult;
}

int BeginCloseChannel(uint32_t hGateway, uint32_t hChannel, ASYNCRESULT *ar)
{
    char line[32], buf[64];
    sprintf(line, "CLOSE %u", hChannel);
    return finish(ar, exchange(hGateway, line, buf, sizeof buf));
}

int EndCloseChannel(ASYNCRESULT *ar) { return ar->nResult; }
