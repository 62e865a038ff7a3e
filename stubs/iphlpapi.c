/*
 * Stand-in for the Windows library iphlpapi.dll, for running the program on
 * Linux under Mono. Built as libiphlpapi.so. GetAdaptersInfo lists this
 * machine's interfaces (name, MAC address, first IPv4 address), in the layout
 * that AdapterInfo.cs (Intel.Mobile.WiMAXCU.ServicePublisher) declares.
 */
#include <arpa/inet.h>
#include <ifaddrs.h>
#include <net/if.h>
#include <net/if_arp.h>
#include <netinet/in.h>
#include <netpacket/packet.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <sys/socket.h>

#define ERROR_SUCCESS 0
#define ERROR_INVALID_PARAMETER 87
#define ERROR_BUFFER_OVERFLOW 111
#define ERROR_NO_DATA 232

#define MIB_IF_TYPE_OTHER 1
#define MIB_IF_TYPE_ETHERNET 6

typedef struct {
    char String[16];
} IP_ADDRESS_STRING;

typedef struct IP_ADDR_STRING {
    struct IP_ADDR_STRING *Next;
    IP_ADDRESS_STRING IpAddress;
    IP_ADDRESS_STRING IpMask;
    int32_t Context;
} IP_ADDR_STRING;

typedef struct IP_ADAPTER_INFO {
    struct IP_ADAPTER_INFO *Next;
    int32_t ComboIndex;
    char AdapterName[260];
    char Description[132];
    uint32_t AddressLength;
    uint8_t Address[8];
    int32_t Index;
    uint32_t Type;
    uint32_t DhcpEnabled;
    IP_ADDR_STRING *CurrentIpAddress;
    IP_ADDR_STRING IpAddressList;
    IP_ADDR_STRING GatewayList;
    IP_ADDR_STRING DhcpServer;
    int32_t HaveWins;
    IP_ADDR_STRING PrimaryWinsServer;
    IP_ADDR_STRING SecondaryWinsServer;
    int32_t LeaseObtained;
    int32_t LeaseExpires;
} IP_ADAPTER_INFO;

/* An adapter is an interface with a hardware address, as on Windows, where the
   loopback interface is not listed. */
static struct sockaddr_ll *hardware(struct ifaddrs *a)
{
    struct sockaddr_ll *ll = (struct sockaddr_ll *)a->ifa_addr;

    if (!ll || ll->sll_family != AF_PACKET || (a->ifa_flags & IFF_LOOPBACK))
        return NULL;
    if (ll->sll_halen == 0 || ll->sll_halen > 8)
        return NULL;
    return ll;
}

static void fill(IP_ADAPTER_INFO *info, struct ifaddrs *a, struct ifaddrs *list)
{
    struct sockaddr_ll *ll = hardware(a);
    struct ifaddrs *b;

    info->Index = info->ComboIndex = if_nametoindex(a->ifa_name);
    snprintf(info->AdapterName, sizeof info->AdapterName, "%s", a->ifa_name);
    snprintf(info->Description, sizeof info->Description, "%s", a->ifa_name);
    info->AddressLength = ll->sll_halen;
    memcpy(info->Address, ll->sll_addr, ll->sll_halen);
    info->Type = ll->sll_hatype == ARPHRD_ETHER ? MIB_IF_TYPE_ETHERNET : MIB_IF_TYPE_OTHER;
    strcpy(info->IpAddressList.IpAddress.String, "0.0.0.0");
    strcpy(info->IpAddressList.IpMask.String, "0.0.0.0");
    for (b = list; b; b = b->ifa_next) {
        if (b->ifa_addr && b->ifa_addr->sa_family == AF_INET && strcmp(b->ifa_name, a->ifa_name) == 0) {
            inet_ntop(AF_INET, &((struct sockaddr_in *)b->ifa_addr)->sin_addr,
                      info->IpAddressList.IpAddress.String, sizeof info->IpAddressList.IpAddress.String);
            if (b->ifa_netmask)
                inet_ntop(AF_INET, &((struct sockaddr_in *)b->ifa_netmask)->sin_addr,
                          info->IpAddressList.IpMask.String, sizeof info->IpAddressList.IpMask.String);
            break;
        }
    }
}

/* The size is a ULONG as on Windows. */
uint32_t GetAdaptersInfo(IP_ADAPTER_INFO *info, uint32_t *size)
{
    struct ifaddrs *list, *a;
    uint32_t n = 0, need, ret;

    if (!size)
        return ERROR_INVALID_PARAMETER;
    if (getifaddrs(&list) != 0)
        return ERROR_NO_DATA;
    for (a = list; a; a = a->ifa_next)
        if (hardware(a))
            n++;
    need = n * sizeof *info;
    if (n == 0) {
        ret = ERROR_NO_DATA;
    } else if (!info || *size < need) {
        *size = need;
        ret = ERROR_BUFFER_OVERFLOW;
    } else {
        memset(info, 0, need);
        n = 0;
        for (a = list; a; a = a->ifa_next) {
            if (!hardware(a))
                continue;
            if (n > 0)
                info[n - 1].Next = &info[n];
            fill(&info[n++], a, list);
        }
        ret = ERROR_SUCCESS;
    }
    freeifaddrs(list);
    return ret;
}
