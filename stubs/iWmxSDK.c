/*
 * Stand-in for the WiMAX device SDK (iWmxSDK.dll), for running the program on
 * Linux under Mono. Built as libiWmxSDK.so.
 *
 * It simulates one WiMAX device: radio, scans, connection, subscription
 * profiles, preferred profiles, search mode and statistics. The networks in
 * range come from a text file, named by the environment variable
 * WIMAX_NETWORKS_FILE or else networks.txt beside this library; it is read
 * again at each scan and connect. One network a line, '#' starts a comment:
 *
 *     nspid;name;cinr;rssi;profile      e.g.  1001;Clear;45;180;yes
 *
 * The profile field is yes (a subscription profile exists), preferred (one that
 * is also among the device's preferred profiles, until the program sets its
 * own) or no.
 *
 * Commands change the state and return at once; the subscribed callbacks are
 * then called, in order, from a thread of this library. A connect takes
 * CONNECT_MS before its callbacks; a disconnect during that time stops it.
 *
 * Types, values and exported names follow the declarations of the SDK interop
 * part (Intel.Mobile.WiMAXCU.SDKInterop). Only the entry points that the
 * program reaches are exported, and the Subscribe/Unsubscribe pairs (those
 * the device has no use for are accepted and never called).
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <ifaddrs.h>
#include <net/if.h>
#include <netpacket/packet.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/socket.h>
#include <time.h>

#define MAX_NSP 32
#define QUEUE_SIZE 64
#define CONNECT_MS 2000

/* WIMAX_API_RET */
enum {
    RET_SUCCESS = 1,
    RET_FAILED = 2,
    RET_BUFFER_SIZE_TOO_SMALL = 3,
    RET_ALREADY_CONNECTED = 7,
    RET_LINK_NOT_CONNECTED = 8,
    RET_INVALID_PROFILE = 11,
    RET_CONNECTION_IN_PROGRESS = 13,
    RET_INTEL_NO_RF = 15
};

/* WIMAX_API_DEVICE_STATUS; CURRENT (not an SDK value) means "the status when delivered" */
enum {
    STATUS_UNINITIALIZED = 0,
    STATUS_RF_OFF_SW = 3,
    STATUS_READY = 4,
    STATUS_SCANNING = 5,
    STATUS_CONNECTING = 6,
    STATUS_DATA_CONNECTED = 7,
    STATUS_CURRENT = -1
};

enum { RF_ON = 0, RF_OFF = 1 };                           /* WIMAX_API_RF_STATE */
enum { BACKGROUND_SEARCH_ENABLED = 2 };                   /* WIMAX_API_SCAN_MODE */
enum { CONNECTION_SUCCESS = 0, CONNECTION_FAILURE = 1 };  /* WIMAX_API_NETWORK_CONNECTION_RESP */

#pragma pack(push, 4)

typedef struct {
    uint32_t structureSize;
    uint32_t sdkHandle;
    int32_t privilege;
    uint8_t deviceIndex;
    uint32_t apiVersion;
    int32_t devicePresenceStatus;
} DEVICE_ID;

typedef struct {
    uint32_t structureSize;
    uint8_t deviceIndex;
    uint8_t alignmentReserve;
    uint16_t deviceName[256];
    int16_t enumAlignmentReserve;
    int32_t deviceType;
} HW_DEVICE_ID;

typedef struct {
    uint32_t structureSize;
    uint16_t name[256];
    uint16_t version[256];
} DEVICE_VERSION;

typedef struct {
    uint32_t structureSize;
    DEVICE_VERSION hwVersion;
    DEVICE_VERSION swVersion;
    DEVICE_VERSION rfVersion;
    DEVICE_VERSION asicVersion;
    uint8_t macAddress[6];
    uint16_t vendorName[256];
    int32_t vendorSpecificInfoIncl;
    uint16_t vendorSpecificInfo[256];
} DEVICE_INFO;

typedef struct {
    uint32_t structureSize;
    uint32_t linkQuality;
    uint16_t NSPName[129];
    uint32_t NSPId;
    uint8_t RSSI;
    uint8_t CINR;
    int32_t networkType;
} NSP_INFO_EX;

typedef struct {
    uint32_t structureSize;
    uint16_t NSPName[129];
    uint16_t NSPRealm[129];
    uint32_t NSPId;
    int32_t activated;
    uint32_t linkQuality;
    uint8_t RSSI;
    uint8_t CINR;
    int32_t networkType;
} CONNECTED_NSP_INFO_EX;

typedef struct {
    uint32_t structureSize;
    uint32_t centerFrequency;
    uint32_t linkQuality;
    uint8_t RSSI;
    uint8_t CINR;
    uint8_t txPWR;
    uint8_t bsId[6];
} LINK_STATUS_INFO_EX;

typedef struct {
    uint32_t structureSize;
    uint32_t nspId;
    int32_t nwSecurityStatus;
    int32_t sfEncryptionStatus;
    int32_t realmStatus;
    uint16_t NSPRealm[129];
} SECURITY_COMPOUND;

typedef struct {
    uint32_t structureSize;
    uint16_t textForURI[256];
    uint16_t URI[256];
    uint16_t contactType;
} CONTACT_INFO;

typedef struct {
    uint32_t structureSize;
    uint16_t filePath[256];
    uint16_t fileName[256];
    int32_t forceReboot;
    int32_t mandatoryUpdate;
    int32_t warnUser;
} PACKAGE_INFO;

typedef struct {
    uint32_t structureSize;
    uint32_t profileId;
    uint16_t profileName[256];
} PROFILE_INFO;

typedef struct {
    uint32_t structureSize;
    uint64_t totalRxByte;
    uint64_t totalTxByte;
    uint64_t totalRxPackets;
    uint64_t totalTxPackets;
} CONNECTION_STAT;

#pragma pack(pop)

typedef void (*status_fn)(DEVICE_ID *id, int32_t status, int32_t reason, int32_t progress);
typedef void (*value_fn)(DEVICE_ID *id, int32_t value);
typedef void (*wide_scan_fn)(DEVICE_ID *id, NSP_INFO_EX *list, uint32_t count);
typedef void (*scan_fn)(DEVICE_ID *id, NSP_INFO_EX *list, uint32_t count, uint32_t progress);

/* Subscription slots; the first six are also the kinds of queued events. */
enum {
    CB_DEVICE_STATUS,
    CB_POWER,
    CB_CONNECT,
    CB_DISCONNECT,
    CB_WIDE_SCAN,
    CB_SCAN,
    CB_INSERT_REMOVE,
    CB_PROVISIONING,
    CB_PACKAGE_UPDATE,
    CB_PACKAGE_DOWNLOAD,
    CB_COEXISTENCE,
    CB_PREFERRED_PROFILES,
    CB_CONNECTED_AS_PREFERRED,
    CB_PERMISSIONS,
    CB_FAST_RECONNECT,
    CB_SEARCH_MODE,
    CB_NOTIFICATION,
    CB_ERROR_REPORT,
    CB_COUNT
};

struct network {
    uint32_t nspid;
    char name[128];
    int cinr;
    int rssi;
    int profile;                    /* 0 none, 1 subscribed, 2 subscribed and preferred */
};

struct event {
    int slot;
    int value;
};

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static struct event queue[QUEUE_SIZE];
static int queue_head, queue_count;
static int worker_running;

static struct {
    DEVICE_ID id;                   /* as given to WiMaxDeviceOpen; passed to the callbacks */
    int device_open;
    int radio_on;
    int scanning;
    int connecting;
    int connected;
    unsigned attempt;               /* counts connects, so that a stopped one does not complete */
    struct network net;             /* the network connecting or connected */
    struct timespec since;          /* when the connection was made */
    int32_t search_mode;
    int32_t connection_mode;
    int32_t roaming_mode;
    int32_t coexistence_mode;
    struct network known[MAX_NSP];  /* last read of the networks file */
    int nknown;
    struct network found[MAX_NSP];  /* result of the last scan */
    int nfound;
    uint32_t deprovisioned[MAX_NSP];
    int ndeprovisioned;
    uint32_t preferred[MAX_NSP];
    int npreferred;
    int preferred_set;              /* the program set them: the file's marks no longer count */
    void *callbacks[CB_COUNT];
} st = { .radio_on = 1, .search_mode = 1 };

/* Text */

static void to_utf16(uint16_t *dst, size_t size, const char *src)
{
    const unsigned char *s = (const unsigned char *)src;
    size_t n = 0;

    while (*s && n + 2 < size) {
        uint32_t c = *s++;
        int more = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;

        if (more)
            c &= 0x3F >> more;
        while (more-- > 0 && (*s & 0xC0) == 0x80)
            c = (c << 6) | (*s++ & 0x3F);
        if (c >= 0x10000) {
            c -= 0x10000;
            dst[n++] = 0xD800 | (c >> 10);
            dst[n++] = 0xDC00 | (c & 0x3FF);
        } else {
            dst[n++] = c;
        }
    }
    dst[n] = 0;
}

static int same_name(const uint16_t *a, const char *name)
{
    uint16_t b[129];
    size_t i = 0;

    to_utf16(b, 129, name);
    while (a[i] && a[i] == b[i])
        i++;
    return a[i] == b[i];
}

static char *trim(char *s)
{
    char *end;

    while (*s == ' ' || *s == '\t')
        s++;
    end = s + strlen(s);
    while (end > s && (end[-1] == ' ' || end[-1] == '\t'))
        *--end = 0;
    return s;
}

/* Networks file */

static void default_path(char *path, size_t size)
{
    Dl_info info;
    const char *slash;

    if (dladdr((void *)default_path, &info) && info.dli_fname && (slash = strrchr(info.dli_fname, '/')))
        snprintf(path, size, "%.*s/networks.txt", (int)(slash - info.dli_fname), info.dli_fname);
    else
        snprintf(path, size, "networks.txt");
}

static int read_networks(struct network *out)
{
    char path[4096], line[512];
    const char *file = getenv("WIMAX_NETWORKS_FILE");
    FILE *f;
    int n = 0;

    if (!file || !*file) {
        default_path(path, sizeof path);
        file = path;
    }
    f = fopen(file, "r");
    if (!f)
        return 0;
    while (n < MAX_NSP && fgets(line, sizeof line, f)) {
        char *rest = line, *field[5];
        int k = 0;

        if (*trim(line) == '#')
            continue;
        while (k < 5 && (field[k] = strsep(&rest, ";\r\n")))
            k++;
        if (k < 5)
            continue;
        out[n].nspid = strtoul(trim(field[0]), NULL, 0) & 0xFFFFFF;
        snprintf(out[n].name, sizeof out[n].name, "%s", trim(field[1]));
        out[n].cinr = atoi(field[2]);
        out[n].rssi = atoi(field[3]);
        field[4] = trim(field[4]);
        out[n].profile = strcasecmp(field[4], "preferred") == 0 ? 2 : strcasecmp(field[4], "yes") == 0;
        n++;
    }
    fclose(f);
    return n;
}

/* Profiles: one per network marked "yes" or "preferred", with id 0x01000000 | NSP id */

static uint32_t profile_id(uint32_t nspid)
{
    return 0x01000000u | nspid;
}

static void load_known(void)
{
    int i;

    st.nknown = read_networks(st.known);
    if (!st.preferred_set)
        for (st.npreferred = i = 0; i < st.nknown; i++)
            if (st.known[i].profile == 2)
                st.preferred[st.npreferred++] = profile_id(st.known[i].nspid);
}

static int deprovisioned(uint32_t nspid)
{
    int i;

    for (i = 0; i < st.ndeprovisioned; i++)
        if (st.deprovisioned[i] == nspid)
            return 1;
    return 0;
}

static int has_profile(const struct network *n)
{
    return n->profile && !deprovisioned(n->nspid);
}

static const struct network *find_profile(uint32_t id)
{
    int i;

    for (i = 0; i < st.nknown; i++)
        if (st.known[i].nspid == (id & 0xFFFFFF) && has_profile(&st.known[i]))
            return &st.known[i];
    return NULL;
}

static void fill_profile(PROFILE_INFO *p, const struct network *n)
{
    memset(p, 0, sizeof *p);
    p->structureSize = sizeof *p;
    p->profileId = profile_id(n->nspid);
    to_utf16(p->profileName, 256, n->name);
}

static int deprovision(uint32_t nspid)
{
    const struct network *n = find_profile(nspid);
    int i, j = 0;

    if (!n)
        return RET_INVALID_PROFILE;
    if (st.ndeprovisioned < MAX_NSP)
        st.deprovisioned[st.ndeprovisioned++] = nspid;
    for (i = 0; i < st.npreferred; i++)
        if ((st.preferred[i] & 0xFFFFFF) != nspid)
            st.preferred[j++] = st.preferred[i];
    st.npreferred = j;
    return RET_SUCCESS;
}

/* State */

static uint32_t link_quality(int cinr)
{
    return cinr >= 52 ? 100 : cinr <= 0 ? 0 : (uint32_t)cinr * 100 / 52;
}

static void fill_nsp(NSP_INFO_EX *p, const struct network *n)
{
    memset(p, 0, sizeof *p);
    p->structureSize = sizeof *p;
    p->linkQuality = link_quality(n->cinr);
    to_utf16(p->NSPName, 129, n->name);
    p->NSPId = n->nspid;
    p->RSSI = n->rssi;
    p->CINR = n->cinr;
}

static int32_t device_status(void)
{
    if (!st.device_open)
        return STATUS_UNINITIALIZED;
    if (!st.radio_on)
        return STATUS_RF_OFF_SW;
    if (st.connected)
        return STATUS_DATA_CONNECTED;
    if (st.connecting)
        return STATUS_CONNECTING;
    if (st.scanning)
        return STATUS_SCANNING;
    return STATUS_READY;
}

static uint64_t connected_ms(void)
{
    struct timespec now;

    if (!st.connected)
        return 0;
    clock_gettime(CLOCK_MONOTONIC, &now);
    return (uint64_t)(now.tv_sec - st.since.tv_sec) * 1000 + (now.tv_nsec - st.since.tv_nsec) / 1000000;
}

/* Callbacks, called in order from the worker thread without the lock held */

static void deliver(struct event ev)
{
    NSP_INFO_EX list[MAX_NSP];
    uint32_t count = 0;
    DEVICE_ID id;
    void *cb;
    int i;

    pthread_mutex_lock(&lock);
    if (ev.slot == CB_CONNECT) {
        if (ev.value == CONNECTION_SUCCESS && st.connecting) {
            st.connected = 1;
            clock_gettime(CLOCK_MONOTONIC, &st.since);
        } else {
            ev.value = CONNECTION_FAILURE;
        }
        st.connecting = 0;
    } else if (ev.slot == CB_WIDE_SCAN || ev.slot == CB_SCAN) {
        load_known();
        memcpy(st.found, st.known, sizeof st.found);
        st.nfound = st.nknown;
        for (i = 0; i < st.nfound; i++)
            fill_nsp(&list[i], &st.found[i]);
        count = st.nfound;
        st.scanning = 0;
    } else if (ev.slot == CB_DEVICE_STATUS && ev.value == STATUS_CURRENT) {
        ev.value = device_status();
    }
    id = st.id;
    cb = st.callbacks[ev.slot];
    pthread_mutex_unlock(&lock);

    if (!cb)
        return;
    if (ev.slot == CB_DEVICE_STATUS)
        ((status_fn)cb)(&id, ev.value, 0, 0);
    else if (ev.slot == CB_WIDE_SCAN)
        ((wide_scan_fn)cb)(&id, list, count);
    else if (ev.slot == CB_SCAN)
        ((scan_fn)cb)(&id, list, count, 100);
    else
        ((value_fn)cb)(&id, ev.value);
}

/* Delivers the queued callbacks, then ends. A new worker is started when a
   callback is queued and none is running, so there is one at a time and the
   order is kept. (A thread that stays would keep Mono from exiting.) */
static void *worker(void *arg)
{
    struct event ev;

    (void)arg;
    pthread_mutex_lock(&lock);
    while (queue_count > 0) {
        ev = queue[queue_head];
        queue_head = (queue_head + 1) % QUEUE_SIZE;
        queue_count--;
        pthread_mutex_unlock(&lock);
        deliver(ev);
        pthread_mutex_lock(&lock);
    }
    worker_running = 0;
    pthread_mutex_unlock(&lock);
    return NULL;
}

/* Queues a callback; called with the lock held. */
static void post(int slot, int value)
{
    pthread_t thread;

    if (queue_count == QUEUE_SIZE)
        return;
    queue[(queue_head + queue_count) % QUEUE_SIZE] = (struct event){ slot, value };
    queue_count++;
    if (!worker_running && pthread_create(&thread, NULL, worker, NULL) == 0) {
        worker_running = 1;
        pthread_detach(thread);
    }
}

/* With background search enabled the device searches by itself once it is
   free: when the search is enabled, after the radio comes on and after a
   disconnect. Lock held. */
static void background_scan(void)
{
    if (st.search_mode == BACKGROUND_SEARCH_ENABLED && st.radio_on && !st.connected && !st.connecting) {
        st.scanning = 1;
        post(CB_DEVICE_STATUS, STATUS_SCANNING);
        post(CB_SCAN, 0);
        post(CB_DEVICE_STATUS, STATUS_CURRENT);
    }
}

static int set_callback(int slot, void *cb)
{
    pthread_mutex_lock(&lock);
    st.callbacks[slot] = cb;
    pthread_mutex_unlock(&lock);
    return RET_SUCCESS;
}

/* The MAC of a real interface that has an IPv4 address, so that the program
   finds an IP address for the device (iphlpapi stand-in). */
static void real_mac(uint8_t *mac)
{
    static const uint8_t fallback[6] = { 0x02, 0x00, 0x00, 0x00, 0x00, 0x01 };
    struct ifaddrs *list, *a, *b;

    memcpy(mac, fallback, 6);
    if (getifaddrs(&list) != 0)
        return;
    for (a = list; a; a = a->ifa_next) {
        struct sockaddr_ll *ll = (struct sockaddr_ll *)a->ifa_addr;

        if (!ll || ll->sll_family != AF_PACKET || (a->ifa_flags & IFF_LOOPBACK) || ll->sll_halen != 6)
            continue;
        for (b = list; b; b = b->ifa_next)
            if (b->ifa_addr && b->ifa_addr->sa_family == AF_INET && strcmp(b->ifa_name, a->ifa_name) == 0)
                break;
        if (b) {
            memcpy(mac, ll->sll_addr, 6);
            break;
        }
    }
    freeifaddrs(list);
}

/* API and device */

int32_t WiMaxAPIOpen(DEVICE_ID *id)
{
    id->structureSize = sizeof *id;
    id->sdkHandle = 1;
    id->apiVersion = 0x00010000;
    id->devicePresenceStatus = 1;
    return RET_SUCCESS;
}

int32_t WiMaxAPIClose(DEVICE_ID *id)
{
    (void)id;
    return RET_SUCCESS;
}

int32_t GetListDevice(DEVICE_ID *id, HW_DEVICE_ID *list, uint32_t *count)
{
    (void)id;
    if (*count < 1) {
        *count = 1;
        return RET_BUFFER_SIZE_TOO_SMALL;
    }
    memset(list, 0, *count * sizeof *list);
    list[0].structureSize = sizeof *list;
    list[0].deviceIndex = 1;
    to_utf16(list[0].deviceName, 256, "Simulated WiMAX device");
    *count = 1;
    return RET_SUCCESS;
}

int32_t WiMaxDeviceOpen(DEVICE_ID *id)
{
    pthread_mutex_lock(&lock);
    st.id = *id;
    st.device_open = 1;
    load_known();
    pthread_mutex_unlock(&lock);
    return RET_SUCCESS;
}

int32_t WiMaxDeviceClose(DEVICE_ID *id)
{
    (void)id;
    pthread_mutex_lock(&lock);
    st.device_open = 0;
    pthread_mutex_unlock(&lock);
    return RET_SUCCESS;
}

int32_t GetDeviceStatus(DEVICE_ID *id, int32_t *status, int32_t *progress)
{
    (void)id;
    pthread_mutex_lock(&lock);
    *status = device_status();
    *progress = 0;
    pthread_mutex_unlock(&lock);
    return RET_SUCCESS;
}

int32_t GetDeviceInformation(DEVICE_ID *id, DEVICE_INFO *info)
{
    DEVICE_VERSION *v[4] = { &info->hwVersion, &info->swVersion, &info->rfVersion, &info->asicVersion };
    static const char *names[4] = { "Simulated hardware", "Simulated software", "Simulated RF", "Simulated ASIC" };
    int i;

    (void)id;
    memset(info, 0, sizeof *info);
    info->structureSize = sizeof *info;
    for (i = 0; i < 4; i++) {
        v[i]->structureSize = sizeof *v[i];
        to_utf16(v[i]->name, 256, names[i]);
        to_utf16(v[i]->version, 256, "1.0");
    }
    real_mac(info->macAddress);
    to_utf16(info->vendorName, 256, "WiMAX stand-in");
    return RET_SUCCESS;
}

int32_t GetCoexistenceMode(DEVICE_ID *id, int32_t *mode)
{
    (void)id;
    *mode = st.coexistence_mode;
    return RET_SUCCESS;
}

int32_t SetCoexistenceMode(DEVICE_ID *id, int32_t mode)
{
    (void)id;
    st.coexistence_mode = mode;
    return RET_SUCCESS;
}

/* Radio */

int32_t CmdControlPowerManagement(DEVICE_ID *id, int32_t state)
{
    (void)id;
    pthread_mutex_lock(&lock);
    if (state == RF_ON) {
        st.radio_on = 1;
        post(CB_POWER, RF_ON);
        post(CB_DEVICE_STATUS, STATUS_CURRENT);
        background_scan();
    } else {
        if (st.connected)
            post(CB_DISCONNECT, CONNECTION_SUCCESS);
        st.radio_on = 0;
        st.scanning = st.connecting = st.connected = 0;
        st.nfound = 0;
        post(CB_DEVICE_STATUS, STATUS_RF_OFF_SW);
    }
    pthread_mutex_unlock(&lock);
    return RET_SUCCESS;
}

/* Scans */

static int32_t start_scan(int slot)
{
    pthread_mutex_lock(&lock);
    if (!st.radio_on) {
        pthread_mutex_unlock(&lock);
        return RET_INTEL_NO_RF;
    }
    if (!st.connected && !st.connecting) {
        st.scanning = 1;
        post(CB_DEVICE_STATUS, STATUS_SCANNING);
    }
    post(slot, 0);
    post(CB_DEVICE_STATUS, STATUS_CURRENT);
    pthread_mutex_unlock(&lock);
    return RET_SUCCESS;
}

int32_t CmdNetworkSearchWideScan(DEVICE_ID *id)
{
    (void)id;
    return start_scan(CB_WIDE_SCAN);
}

int32_t CmdNetworkSearch(DEVICE_ID *id)
{
    (void)id;
    return start_scan(CB_SCAN);
}

int32_t CmdStopSearch(DEVICE_ID *id)
{
    (void)id;
    pthread_mutex_lock(&lock);
    st.scanning = 0;
    pthread_mutex_unlock(&lock);
    return RET_SUCCESS;
}

int32_t GetNetworkListEx(DEVICE_ID *id, NSP_INFO_EX *list, uint32_t *count)
{
    uint32_t i, capacity = *count;

    (void)id;
    pthread_mutex_lock(&lock);
    memset(list, 0, capacity * sizeof *list);
    for (i = 0; i < (uint32_t)st.nfound && i < capacity; i++)
        fill_nsp(&list[i], &st.found[i]);
    *count = i;
    pthread_mutex_unlock(&lock);
    return RET_SUCCESS;
}

int32_t GetSearchMode(DEVICE_ID *id, int32_t *mode)
{
    (void)id;
    *mode = st.search_mode;
    return RET_SUCCESS;
}

int32_t SetSearchMode(DEVICE_ID *id, int32_t mode)
{
    (void)id;
    pthread_mutex_lock(&lock);
    if (st.search_mode != mode) {
        st.search_mode = mode;
        background_scan();
    }
    pthread_mutex_unlock(&lock);
    return RET_SUCCESS;
}

int32_t GetConnectionMode(DEVICE_ID *id, int32_t *mode)
{
    (void)id;
    *mode = st.connection_mode;
    return RET_SUCCESS;
}

int32_t SetConnectionMode(DEVICE_ID *id, int32_t mode)
{
    (void)id;
    st.connection_mode = mode;
    return RET_SUCCESS;
}

int32_t GetRoamingMode(DEVICE_ID *id, int32_t *mode)
{
    (void)id;
    *mode = st.roaming_mode;
    return RET_SUCCESS;
}

int32_t SetRoamingMode(DEVICE_ID *id, int32_t mode)
{
    (void)id;
    st.roaming_mode = mode;
    return RET_SUCCESS;
}

/* Connection */

/* Completes a connect after CONNECT_MS, unless it was stopped (or another began) meanwhile. */
static void *complete_connect(void *arg)
{
    struct timespec delay = { CONNECT_MS / 1000, CONNECT_MS % 1000 * 1000000L };

    nanosleep(&delay, NULL);
    pthread_mutex_lock(&lock);
    if (st.connecting && st.attempt == (unsigned)(uintptr_t)arg) {
        post(CB_CONNECT, CONNECTION_SUCCESS);
        post(CB_DEVICE_STATUS, STATUS_CURRENT);
    }
    pthread_mutex_unlock(&lock);
    return NULL;
}

int32_t CmdConnectToNetwork(DEVICE_ID *id, const uint16_t *nspName, uint32_t profileId, const uint16_t *password)
{
    pthread_t thread;
    int i, found = -1;

    (void)id;
    (void)password;
    pthread_mutex_lock(&lock);
    if (!st.radio_on) {
        pthread_mutex_unlock(&lock);
        return RET_INTEL_NO_RF;
    }
    if (st.connected || st.connecting) {
        pthread_mutex_unlock(&lock);
        return st.connected ? RET_ALREADY_CONNECTED : RET_CONNECTION_IN_PROGRESS;
    }
    load_known();
    for (i = 0; i < st.nknown && found < 0; i++) {
        if (profileId != 0 && st.known[i].nspid == (profileId & 0xFFFFFF) && has_profile(&st.known[i]))
            found = i;
        else if (profileId == 0 && nspName && *nspName && same_name(nspName, st.known[i].name))
            found = i;
    }
    if (found >= 0) {
        st.net = st.known[found];
        st.connecting = 1;
        st.scanning = 0;
        st.attempt++;
        post(CB_DEVICE_STATUS, STATUS_CONNECTING);
        if (pthread_create(&thread, NULL, complete_connect, (void *)(uintptr_t)st.attempt) == 0)
            pthread_detach(thread);
    } else {
        post(CB_CONNECT, CONNECTION_FAILURE);
        post(CB_DEVICE_STATUS, STATUS_CURRENT);
    }
    pthread_mutex_unlock(&lock);
    return RET_SUCCESS;
}

int32_t CmdDisconnectFromNetwork(DEVICE_ID *id)
{
    (void)id;
    pthread_mutex_lock(&lock);
    if (!st.connected && !st.connecting) {
        pthread_mutex_unlock(&lock);
        return RET_LINK_NOT_CONNECTED;
    }
    /* A connect under way is stopped: the device leaves Connecting, then reports the disconnect. */
    if (st.connecting)
        post(CB_DEVICE_STATUS, STATUS_CURRENT);
    st.connected = st.connecting = 0;
    post(CB_DISCONNECT, CONNECTION_SUCCESS);
    post(CB_DEVICE_STATUS, STATUS_CURRENT);
    background_scan();
    pthread_mutex_unlock(&lock);
    return RET_SUCCESS;
}

int32_t GetConnectedNSPEx(DEVICE_ID *id, CONNECTED_NSP_INFO_EX *info)
{
    (void)id;
    memset(info, 0, sizeof *info);
    pthread_mutex_lock(&lock);
    if (!st.connected) {
        pthread_mutex_unlock(&lock);
        return RET_FAILED;
    }
    info->structureSize = sizeof *info;
    to_utf16(info->NSPName, 129, st.net.name);
    to_utf16(info->NSPRealm, 129, st.net.name);
    info->NSPId = st.net.nspid;
    info->activated = has_profile(&st.net);
    info->linkQuality = link_quality(st.net.cinr);
    info->RSSI = st.net.rssi;
    info->CINR = st.net.cinr;
    pthread_mutex_unlock(&lock);
    return RET_SUCCESS;
}

int32_t GetLinkStatusEx(DEVICE_ID *id, LINK_STATUS_INFO_EX *link)
{
    (void)id;
    memset(link, 0, sizeof *link);
    pthread_mutex_lock(&lock);
    if (!st.connected) {
        pthread_mutex_unlock(&lock);
        return RET_LINK_NOT_CONNECTED;
    }
    link->structureSize = sizeof *link;
    link->centerFrequency = 2600000;
    link->linkQuality = link_quality(st.net.cinr);
    link->RSSI = st.net.rssi;
    link->CINR = st.net.cinr;
    link->txPWR = 23;
    link->bsId[3] = st.net.nspid >> 16;
    link->bsId[4] = st.net.nspid >> 8;
    link->bsId[5] = st.net.nspid;
    pthread_mutex_unlock(&lock);
    return RET_SUCCESS;
}

int32_t GetConnectionTime(DEVICE_ID *id, double *seconds)
{
    (void)id;
    pthread_mutex_lock(&lock);
    *seconds = connected_ms() / 1000.0;
    pthread_mutex_unlock(&lock);
    return RET_SUCCESS;
}

int32_t GetStatistics(DEVICE_ID *id, CONNECTION_STAT *stat)
{
    uint64_t ms;

    (void)id;
    pthread_mutex_lock(&lock);
    ms = connected_ms();
    pthread_mutex_unlock(&lock);
    stat->structureSize = sizeof *stat;
    stat->totalRxByte = ms * 50;
    stat->totalTxByte = ms * 10;
    stat->totalRxPackets = stat->totalRxByte / 1000;
    stat->totalTxPackets = stat->totalTxByte / 400;
    return RET_SUCCESS;
}

int32_t GetSecurityStatus(DEVICE_ID *id, SECURITY_COMPOUND *security)
{
    (void)id;
    memset(security, 0, sizeof *security);
    security->structureSize = sizeof *security;
    pthread_mutex_lock(&lock);
    if (st.connected) {
        security->nspId = st.net.nspid;
        security->nwSecurityStatus = 2;     /* NW_SECURITY_ENABLED */
        security->sfEncryptionStatus = 2;   /* SERVICE_FLOWS_ENCRYPTION_ENABLED */
        security->realmStatus = 1;          /* REALM_MATCH */
        to_utf16(security->NSPRealm, 129, st.net.name);
    } else {
        security->nwSecurityStatus = 3;     /* NW_SECURITY_NOT_APPLICABLE */
        security->sfEncryptionStatus = 3;   /* SERVICE_FLOWS_NOT_APPLICABLE */
        security->realmStatus = 5;          /* REALM_VERIFICATION_NOT_APPLICABLE */
    }
    pthread_mutex_unlock(&lock);
    return RET_SUCCESS;
}

int32_t GetNetworkEvent(DEVICE_ID *id, int32_t *event)
{
    (void)id;
    *event = 1;                             /* WIMAX_API_NW_EVENT_NOT_APPLICABLE */
    return RET_SUCCESS;
}

int32_t GetContactInformation(DEVICE_ID *id, const uint16_t *nspName, CONTACT_INFO *list, uint32_t *count)
{
    char uri[64];
    uint32_t capacity = *count;
    int i;

    (void)id;
    memset(list, 0, capacity * sizeof *list);
    *count = 0;
    pthread_mutex_lock(&lock);
    for (i = 0; i < st.nknown && capacity > 0 && nspName; i++) {
        if (same_name(nspName, st.known[i].name)) {
            snprintf(uri, sizeof uri, "https://example.com/support/%u", st.known[i].nspid);
            list[0].structureSize = sizeof *list;
            to_utf16(list[0].textForURI, 256, "Customer support");
            to_utf16(list[0].URI, 256, uri);
            *count = 1;
            break;
        }
    }
    pthread_mutex_unlock(&lock);
    return RET_SUCCESS;
}

/* Profiles */

int32_t GetSelectProfileList(DEVICE_ID *id, PROFILE_INFO *list, uint32_t *count)
{
    uint32_t n = 0, capacity = *count;
    int i;

    (void)id;
    memset(list, 0, capacity * sizeof *list);
    pthread_mutex_lock(&lock);
    for (i = 0; i < st.nknown && n < capacity; i++)
        if (has_profile(&st.known[i]))
            fill_profile(&list[n++], &st.known[i]);
    pthread_mutex_unlock(&lock);
    *count = n;
    return RET_SUCCESS;
}

int32_t GetCurrentPreferredProfiles(DEVICE_ID *id, PROFILE_INFO *list, uint32_t *count)
{
    uint32_t n = 0, capacity = *count;
    const struct network *net;
    int i;

    (void)id;
    memset(list, 0, capacity * sizeof *list);
    pthread_mutex_lock(&lock);
    for (i = 0; i < st.npreferred && n < capacity; i++)
        if ((net = find_profile(st.preferred[i])))
            fill_profile(&list[n++], net);
    pthread_mutex_unlock(&lock);
    *count = n;
    return RET_SUCCESS;
}

int32_t SetCurrentPreferredProfiles(DEVICE_ID *id, const uint32_t *ids, uint32_t count)
{
    uint32_t i;

    (void)id;
    pthread_mutex_lock(&lock);
    st.preferred_set = 1;
    st.npreferred = 0;
    for (i = 0; i < count && i < MAX_NSP; i++)
        st.preferred[st.npreferred++] = ids[i];
    pthread_mutex_unlock(&lock);
    return RET_SUCCESS;
}

int32_t CmdDeprovisionProfile(DEVICE_ID *id, uint32_t profileId)
{
    int32_t ret;

    (void)id;
    pthread_mutex_lock(&lock);
    ret = deprovision(profileId & 0xFFFFFF);
    pthread_mutex_unlock(&lock);
    return ret;
}

int32_t CmdResetToFactorySettingsForSpecificNsp(DEVICE_ID *id, uint32_t nspId)
{
    int32_t ret;

    (void)id;
    pthread_mutex_lock(&lock);
    ret = deprovision(nspId & 0xFFFFFF);
    pthread_mutex_unlock(&lock);
    return ret;
}

int32_t CmdResetToFactorySettings(DEVICE_ID *id)
{
    (void)id;
    pthread_mutex_lock(&lock);
    st.ndeprovisioned = 0;
    st.preferred_set = 0;
    load_known();
    pthread_mutex_unlock(&lock);
    return RET_SUCCESS;
}

int32_t CmdResetWimaxDevice(DEVICE_ID *id)
{
    (void)id;
    return RET_SUCCESS;
}

/* Package updates: there are none. */

int32_t GetPackageInformation(DEVICE_ID *id, PACKAGE_INFO *info)
{
    (void)id;
    memset(info, 0, sizeof *info);
    info->structureSize = sizeof *info;
    return RET_SUCCESS;
}

int32_t SetPackageUpdateState(DEVICE_ID *id, int32_t state)
{
    (void)id;
    (void)state;
    return RET_SUCCESS;
}

int32_t WiMaxAPIWriteTrace(const char *module, int32_t severity, const char *file, const char *function, int32_t line, const char *message)
{
    (void)module;
    (void)severity;
    (void)file;
    (void)function;
    (void)line;
    (void)message;
    return RET_SUCCESS;
}

/* Subscriptions */

#define SUBSCRIPTION(name, slot) \
    int32_t Subscribe##name(DEVICE_ID *id, void *cb) { (void)id; return set_callback(slot, cb); } \
    int32_t Unsubscribe##name(DEVICE_ID *id) { (void)id; return set_callback(slot, NULL); }

SUBSCRIPTION(DeviceStatusChange, CB_DEVICE_STATUS)
SUBSCRIPTION(ControlPowerManagement, CB_POWER)
SUBSCRIPTION(ConnectToNetwork, CB_CONNECT)
SUBSCRIPTION(DisconnectToNetwork, CB_DISCONNECT)
SUBSCRIPTION(NetworkSearchWideScanEx, CB_WIDE_SCAN)
SUBSCRIPTION(NetworkSearchEx, CB_SCAN)
SUBSCRIPTION(DeviceInsertRemove, CB_INSERT_REMOVE)
SUBSCRIPTION(ProvisioningOperation, CB_PROVISIONING)
SUBSCRIPTION(PackageUpdate, CB_PACKAGE_UPDATE)
SUBSCRIPTION(PackageDownloadProgress, CB_PACKAGE_DOWNLOAD)
SUBSCRIPTION(CoexistenceModeUpdate, CB_COEXISTENCE)
SUBSCRIPTION(CurrentPreferredProfiles, CB_PREFERRED_PROFILES)
SUBSCRIPTION(ConnectedAsCurrentPreferredCapabilityStatus, CB_CONNECTED_AS_PREFERRED)
SUBSCRIPTION(PermissionsUpdate, CB_PERMISSIONS)
SUBSCRIPTION(FastReconnectCapabilityStatusUpdate, CB_FAST_RECONNECT)
SUBSCRIPTION(SearchModeUpdate, CB_SEARCH_MODE)
SUBSCRIPTION(NetworkNotification, CB_NOTIFICATION)
SUBSCRIPTION(IndErrorReportEx, CB_ERROR_REPORT)
