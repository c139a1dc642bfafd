/*
 * STAND-IN for the native device library that src/Native.cs imports with P/Invoke.
 *
 * The real library and the devices are not available here. This plain C library simulates two
 * devices in memory, with no hardware: a wireless headset with its USB dongle (id 1) and a
 * meeting-room camera (id 2). It is written from the C# callers: each export has the entry point,
 * argument and return types that Native.cs declares, and each struct the layout the C# declares.
 * A setter stores, a getter returns what is stored, an unknown device id answers DeviceUnknown
 * (or false, or a null pointer), and a call the device's kind lacks answers NotSupported.
 * Exports whose names start with StandIn_ let tests and the example act as the person at the
 * device. Memory handed out is released by the matching Free export.
 */
#include <stdbool.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <stdarg.h>
#include <time.h>
#include <pthread.h>
#include <unistd.h>

#define EXPORT __attribute__((visibility("default")))

/* DeviceStatus */
enum { OK = 0, DEVICE_UNKNOWN = 1, NOT_SUPPORTED = 3, PARAMETER_FAIL = 4, NO_INFORMATION = 6,
       FILE_NOT_ACCESSIBLE = 15, FW_UP_TO_DATE = 16, FW_AVAILABLE = 17, RETURN_ASYNC = 18,
       DEVICE_NOT_CONNECTED = 22, CANNOT_CLEAR_CONNECTED = 23, NON_FENLARIO_DISABLED = 29,
       DEVICE_LOCK = 30, DEVICE_NOT_LOCK = 31 };
enum { HEADSET, CAMERA };

/* ---- structs, laid out as the C# declares them ---- */
typedef struct { int32_t DeviceId, ProductId; const char *DeviceName, *UsbDevicePath, *ParentInstanceId;
                 int32_t ErrorStatus, IsDongleDevice; const char *DongleName, *VariantType, *Esn; } DeviceInfo;
typedef struct { uint8_t Level; bool Charging, Low; int32_t Component; uint32_t ExtraCount; void *Extra; } BatteryStatus;
typedef struct { uint8_t Level; int32_t Component; } BatteryUnit;
typedef struct { int32_t Count; void *Info; } ButtonTakeOver;
typedef struct { uint16_t Key; const char *Value; int32_t TypeSize; void *Types; } ButtonInfo;
typedef struct { uint16_t Key; const char *Value; } ButtonType;
typedef struct { void *Metadata; int32_t MetadataCount; void *Elements; int32_t ElementCount; } NamedAsset;
typedef struct { const char *A, *B; } StringPair;
typedef struct { void *Catalogue, *Cloud, *Reserved2; } ConfigParams;
typedef struct { const char *PreloadZipFile; uint32_t Delay; bool RefreshAtConnect, RefreshAtStartup; int32_t Scope;
                 bool Fetch; void (*Updated)(uint16_t); } CatalogueParams;
typedef struct { bool Block; const char *BaseUrlCapabilities, *BaseUrlFw, *Proxy; } CloudParams;
typedef struct { uint16_t SumRssi; uint8_t MaxRssi, Slots; uint16_t Age; } DectDensity;
typedef struct { uint16_t Sync, A, X, Z, HubSync, HubA, Handover; } DectErrors;
typedef struct { int32_t Type; union { DectDensity Density; DectErrors Errors; } U; uint32_t RawLen; uint8_t Raw[57]; } DectInfo;
typedef struct { const char *Guid; bool Enable; } Dependency;
typedef struct { uint32_t Count; void *Infos; int32_t ErrorStatus; } SettingsBlock;
typedef struct { const char *Guid; const char *Name; const char *SubGroup; const char *HelpText; void *CurrentValue;
                 int32_t ListSize; void *ListKeyValues; bool IsValidation; void *ValidationRules; bool Restart,
                 Protected, ProtectionEnabled, Wireless; int32_t ControlType, DataType; const char *GroupName,
                 *GroupHelpText; bool IsDependent; void *DependentDefault; bool IsPc, IsChild; int32_t Visibility; } SettingInfo;
typedef struct { int32_t Key; const char *Value; int32_t DependentCount; void *Dependencies; } ListKeyValue;
typedef struct { int32_t MinLength, MaxLength; const char *Regex, *Error; } ValidationRule;
typedef struct { float MaxGain; int32_t CenterFrequency; float CurrentGain; } EqBand;
typedef struct { int32_t Count; void *Names; } FailedSettings;
typedef struct { const char *Version, *FileSize, *ReleaseDate, *Stage; const uint16_t *ReleaseNotes; } FirmwareInfo;
typedef struct { uint32_t Count; void *Infos; } FirmwareList;
typedef struct { int32_t Length; void *Entries; } Map;
typedef struct { int32_t Key; const char *Value; } MapEntry;
typedef struct { const char *Name; uint8_t Addr[6]; bool Connected; } PairedDevice;
typedef struct { int32_t Count; void *Devices; int32_t ListType; } PairingListBlock;
typedef struct { uint32_t Count; void *List; } PanicList;
typedef struct { uint8_t Code[16]; } Panic;
typedef struct { const char *FirstName, *LastName, *Email, *Country, *AppVersion, *OsName, *OsVersion, *Locale; bool Consent; } Registration;
typedef struct { int32_t Type, InputMask, PriorityMask, SequenceMask; bool Red, Green, Blue; } MmiDefinition;
typedef struct { uint8_t Red, Green, Blue; int32_t Sequence; } MmiOutput;
typedef struct { int32_t sec, min, hour, mday, mon, year, wday; } Timedate;
typedef struct { uint16_t s0, e0, s1, e1, s2, e2; } SensorRegions;
typedef struct { int32_t c[8]; } Whiteboard;
typedef struct { int32_t Min, Max; uint16_t Step; } PanTiltLimits;
typedef struct { uint16_t Min, Max, Step; } ZoomLimits;
typedef struct { int32_t Type, Channels, Bits, Rate, MaxSize; } AudioFile;

/* ---- blocks: one allocation with its children, released together ---- */
typedef struct Child { struct Child *next; } Child;
typedef struct { Child *children; long double align; } BlockHead;
static void *block_new(size_t size)
{
    BlockHead *h = calloc(1, sizeof(BlockHead) + size);
    return h + 1;
}
static void *block_add(void *block, size_t size)
{
    BlockHead *h = (BlockHead *)block - 1;
    Child *c = calloc(1, sizeof(Child) + sizeof(long double) + size);
    c->next = h->children;
    h->children = c;
    return (char *)(c + 1) + sizeof(long double);
}
static const char *block_str(void *block, const char *s)
{
    return s ? strcpy(block_add(block, strlen(s) + 1), s) : NULL;
}
static void block_free(void *block)
{
    if (!block) return;
    BlockHead *h = (BlockHead *)block - 1;
    for (Child *c = h->children, *n; c; c = n) { n = c->next; free(c); }
    free(h);
}

/* ---- the simulated devices ---- */
#define NSETTINGS 3
#define MAXPAIRED 8
#define NBANDS 5
#define NBUTTONS 3
#define NMMI 2
typedef struct { char Name[64]; uint8_t Addr[6]; bool Connected; } Bt;
typedef struct { int32_t pan, tilt; uint16_t zoom; } Ptz;
typedef struct { int32_t contrast, sharpness, brightness, saturation, wb, wbAuto; } Color;
typedef struct {
    uint16_t id; int kind; int32_t pid; const char *name, *defaultName, *usbPath, *parent, *dongleName, *variant, *esn;
    int32_t errorStatus, isDongle; bool attached;
    char fw[32];
    bool offHook, ringer, mute, hold, online, busylight;
    uint8_t battery; bool charging; uint8_t earbudLevel[2];
    int32_t sidetone, ringtone; char deviceName[64]; char failed[NSETTINGS][64]; int nfailed;
    bool eqEnabled; float gains[NBANDS];
    int64_t timestamp;
    int wizard, hidState, secureMode; bool locked;
    Bt paired[MAXPAIRED]; int npaired; Bt found[2]; int nfound; bool autoPairing, pairingMode;
    PairedDevice foundList[2]; PairingListBlock foundBlock;
    uint32_t takenActions[NBUTTONS]; /* one bit per action key taken by the host */
    bool mmiFocus[NMMI]; int32_t mmiMask[NMMI]; MmiOutput mmiOutput[NMMI];
    bool devLog; char registration[512]; int32_t subscribedEvents;
    int hidCommands, ringtonesPlayed, rebootCount; bool noHangupTone;
    Ptz ptz, ptzPreset; Color color, colorPreset; int32_t videoMode, zoomLatency; bool pip;
    Whiteboard whiteboard[4]; bool streamVideo, streamAudio;
    int16_t roomCapacity, peopleCount, peopleInterval; bool capacityNotification, peopleEnabled;
    int32_t notificationStyle, notificationUsage;
    uint32_t dectKey; bool leftEarbud;
    void (*earbudCb)(uint16_t, bool); void (*linkCb)(uint16_t, int32_t);
} Dev;

static Dev devs[2];

static const char *const settingGuid[NSETTINGS] = { "5c1e9a40-0001-4b6e-8d2f-3a1b7c9d0e01",
    "5c1e9a40-0002-4b6e-8d2f-3a1b7c9d0e02", "5c1e9a40-0003-4b6e-8d2f-3a1b7c9d0e03" };
static const char *const ringtoneNames[3] = { "Off", "Tone 1", "Tone 2" };
static const int32_t bandFrequency[NBANDS] = { 125, 500, 1000, 4000, 8000 };
static const char *const buttonNames[NBUTTONS] = { "Hook", "Mute", "Volume up" };
static const int32_t mmiTypes[NMMI] = { 0 /* MFB */, 128 /* BUSYLIGHT */ };
static const Color colorDefaults = { 50, 50, 50, 50, 4500, 1 };

static void copy_text(char *dst, size_t n, const char *src) { snprintf(dst, n, "%s", src ? src : ""); }

static void bt_set(Bt *b, const char *name, uint8_t last, bool connected)
{
    snprintf(b->Name, sizeof b->Name, "%s", name);
    uint8_t addr[6] = { 0x00, 0x1A, 0x7D, 0xDA, 0x71, last };
    memcpy(b->Addr, addr, 6);
    b->Connected = connected;
}

static void reset_devices(void)
{
    memset(devs, 0, sizeof devs);
    Dev *h = &devs[0], *c = &devs[1];
    h->id = 1; h->kind = HEADSET; h->pid = 0x0A12; h->name = "Fenlario Wireless Headset"; h->defaultName = "My Headset";
    h->usbPath = "/dev/hidraw1"; h->parent = "USB\\VID_F1E0&PID_0A12\\7&1A2B3C4D"; h->isDongle = 1;
    h->dongleName = "Fenlario Link Dongle"; h->variant = "MS"; h->esn = "HS70A1B2C3D4"; strcpy(h->fw, "3.1.2");
    h->battery = 80; h->earbudLevel[0] = 75; h->earbudLevel[1] = 70;
    h->hidState = 2; h->secureMode = 1; h->subscribedEvents = 0;
    bt_set(&h->paired[0], "Office Phone", 0x01, true);
    bt_set(&h->paired[1], "Laptop", 0x02, false);
    bt_set(&h->paired[2], "Tablet", 0x03, false);
    h->npaired = 3;
    h->dectKey = 0;

    c->id = 2; c->kind = CAMERA; c->pid = 0x3011; c->name = "Fenlario Room Camera"; c->defaultName = "Meeting Room";
    c->usbPath = "/dev/video0"; c->parent = "USB\\VID_F1E0&PID_3011\\7&5E6F7A8B"; c->isDongle = 0;
    c->dongleName = ""; c->variant = "00"; c->esn = "CAM0D4E5F6A7"; strcpy(c->fw, "1.8.0");
    c->errorStatus = 13; c->hidState = 0; c->secureMode = 0;
    c->ptz.zoom = 100; c->color = colorDefaults; c->roomCapacity = 10;

    for (int i = 0; i < 2; i++) {
        devs[i].attached = true; devs[i].sidetone = 1; devs[i].ringtone = 1;
        copy_text(devs[i].deviceName, sizeof devs[i].deviceName, devs[i].defaultName);
    }
}

static Dev *find(uint16_t id)
{
    for (int i = 0; i < 2; i++)
        if (devs[i].id == id && devs[i].attached) return &devs[i];
    return NULL;
}

/* Finds the device and checks its kind: sets *status to the answer when the call can't go on. */
static Dev *find_kind(uint16_t id, int kind, int32_t *status)
{
    Dev *d = find(id);
    *status = !d ? DEVICE_UNKNOWN : d->kind != kind ? NOT_SUPPORTED : OK;
    return *status == OK ? d : NULL;
}
#define HEADSET_OR_RETURN(d, id) int32_t st_; Dev *d = find_kind(id, HEADSET, &st_); if (!d) return st_
#define CAMERA_OR_RETURN(d, id) int32_t st_; Dev *d = find_kind(id, CAMERA, &st_); if (!d) return st_

static bool is_headset(uint16_t id) { Dev *d = find(id); return d && d->kind == HEADSET; }
static bool is_camera(uint16_t id) { Dev *d = find(id); return d && d->kind == CAMERA; }

/* ---- callbacks ---- */
static void (*firstScanCb)(void);
static void (*attachedCb)(DeviceInfo);
static void (*removedCb)(uint16_t);
static void (*rawCb)(uint16_t, uint16_t, uint16_t, bool);
static void (*translatedCb)(uint16_t, int32_t, bool);
static void (*busylightCb)(uint16_t, bool);
static void (*pairingCb)(uint16_t, void *);
static void (*gnpCb)(uint16_t, void *);
static void (*loggingCb)(const char *);
static void (*firmwareCb)(uint16_t, int32_t, int32_t, uint16_t, const char *);
static void (*uploadCb)(uint16_t, int32_t, uint16_t, const char *);
static void (*devLogCb)(uint16_t, const char *);
static void (*batteryCb)(uint16_t, void *);
static void (*hearThroughCb)(uint16_t, bool);
static void (*mmiCb)(uint16_t, int32_t, int32_t);
static void (*dectCb)(uint16_t, void *);
static void (*cameraCb)(uint16_t, bool);

static char appId[128];
static CatalogueParams catalogue; static bool haveCatalogue;
static char catalogueZip[256];
static CloudParams cloud; static bool haveCloud;
static char cloudCaps[256], cloudFw[256], cloudProxy[256];
static bool nonFenlarioDetection, hidEventsNonFenlario, stdHidEventsFenlario = true;
static bool initialized, stopScan;
static pthread_t scanThread;
static int loggingFlags;
static char clientGuid[64], clientName[128]; static bool clientConnected, clientReady;

static void log_line(const char *fmt, ...)
{
    char line[256];
    va_list ap;
    va_start(ap, fmt);
    vsnprintf(line, sizeof line, fmt, ap);
    va_end(ap);
    if (loggingFlags && loggingCb) loggingCb(line);
}

static DeviceInfo info_of(const Dev *d)
{
    DeviceInfo i = { d->id, d->pid, d->name, d->usbPath, d->parent, d->errorStatus, d->isDongle,
                     d->dongleName, d->variant, d->esn };
    return i;
}

static void report_attached(Dev *d)
{
    log_line("device %u attached", d->id);
    if (attachedCb) attachedCb(info_of(d));
    if (haveCatalogue && catalogue.RefreshAtConnect && catalogue.Updated) catalogue.Updated(d->id);
}

static void *scan(void *unused)
{
    (void)unused;
    usleep(100 * 1000); /* a USB scan takes a while */
    for (int i = 0; i < 2 && !stopScan; i++)
        if (devs[i].attached) report_attached(&devs[i]);
    if (!stopScan && firstScanCb) firstScanCb();
    return NULL;
}


/* ---- start-up ---- */
EXPORT int32_t Fenlario_GetVersion(char *version, int32_t count)
{
    if (!version || count <= 0) return PARAMETER_FAIL;
    snprintf(version, count, "%s", "1.0.0-standin");
    return OK;
}

EXPORT bool Fenlario_InitializeV2(void (*firstScan)(void), void (*attached)(DeviceInfo), void (*removed)(uint16_t),
                                   void (*raw)(uint16_t, uint16_t, uint16_t, bool),
                                   void (*translated)(uint16_t, int32_t, bool), int32_t nonFenlario, ConfigParams *config)
{
    if (initialized) return false;
    reset_devices();
    firstScanCb = firstScan; attachedCb = attached; removedCb = removed; rawCb = raw; translatedCb = translated;
    nonFenlarioDetection = nonFenlario != 0;
    haveCatalogue = haveCloud = false;
    if (config && config->Catalogue) {
        catalogue = *(CatalogueParams *)config->Catalogue;
        copy_text(catalogueZip, sizeof catalogueZip, catalogue.PreloadZipFile);
        haveCatalogue = true;
    }
    if (config && config->Cloud) {
        cloud = *(CloudParams *)config->Cloud;
        copy_text(cloudCaps, sizeof cloudCaps, cloud.BaseUrlCapabilities);
        copy_text(cloudFw, sizeof cloudFw, cloud.BaseUrlFw);
        copy_text(cloudProxy, sizeof cloudProxy, cloud.Proxy);
        haveCloud = true;
    }
    initialized = true; stopScan = false;
    pthread_create(&scanThread, NULL, scan, NULL);
    return true;
}

EXPORT bool Fenlario_Uninitialize(void)
{
    if (!initialized) return false;
    stopScan = true;
    pthread_join(scanThread, NULL);
    firstScanCb = NULL; attachedCb = NULL; removedCb = NULL; rawCb = NULL; translatedCb = NULL;
    busylightCb = NULL; pairingCb = NULL; gnpCb = NULL; loggingCb = NULL; firmwareCb = NULL; uploadCb = NULL;
    devLogCb = NULL; batteryCb = NULL; hearThroughCb = NULL; mmiCb = NULL; dectCb = NULL; cameraCb = NULL;
    haveCatalogue = haveCloud = false; loggingFlags = 0; hidEventsNonFenlario = false; stdHidEventsFenlario = true;
    reset_devices();
    initialized = false;
    return true;
}

EXPORT void Fenlario_SetAppID(const char *id) { copy_text(appId, sizeof appId, id); }

EXPORT void Fenlario_FreeDeviceInfo(DeviceInfo info)
{
    /* The strings of a struct passed by value belong to the .NET marshaller; nothing to free. */
    (void)info;
}

EXPORT void Fenlario_Reconnect(void)
{
    for (int i = 0; i < 2; i++) {
        if (!devs[i].attached) continue;
        if (removedCb) removedCb(devs[i].id);
        report_attached(&devs[i]);
    }
}

EXPORT bool Fenlario_PreloadDeviceInfo(const char *zip)
{
    return zip && access(zip, R_OK) == 0;
}

EXPORT int32_t Fenlario_PreloadAttachedDeviceInfo(uint16_t id, const char *zip)
{
    if (!find(id)) return DEVICE_UNKNOWN;
    return Fenlario_PreloadDeviceInfo(zip) ? OK : FILE_NOT_ACCESSIBLE;
}

/* ---- identity ---- */
static int32_t copy_out(char *dst, int32_t count, const char *src)
{
    if (!dst || count <= 0) return PARAMETER_FAIL;
    snprintf(dst, count, "%s", src);
    return OK;
}
EXPORT int32_t Fenlario_GetFirmwareVersion(uint16_t id, char *v, int32_t count)
{
    Dev *d = find(id);
    return d ? copy_out(v, count, d->fw) : DEVICE_UNKNOWN;
}
EXPORT int32_t Fenlario_GetESN(uint16_t id, char *v, int32_t count)
{
    Dev *d = find(id);
    return d ? copy_out(v, count, d->esn) : DEVICE_UNKNOWN;
}
static char *device_text(uint16_t id, const char *fmt)
{
    Dev *d = find(id);
    if (!d) return NULL;
    char text[256];
    snprintf(text, sizeof text, fmt, d->pid);
    return strdup(text);
}
EXPORT char *Fenlario_GetDeviceImagePath(uint16_t id) { return device_text(id, "/usr/share/fenlario/images/%04x.png"); }
EXPORT char *Fenlario_GetDeviceImageThumbnailPath(uint16_t id) { return device_text(id, "/usr/share/fenlario/images/%04x_thumb.png"); }
EXPORT char *Fenlario_GetLocalManifestVersion(uint16_t id)
{
    Dev *d = find(id);
    return d ? strdup(d->kind == HEADSET ? "1.4" : "2.0") : NULL;
}
EXPORT void Fenlario_FreeString(char *s) { free(s); }

static const char *const errorTexts[] = { "No error", "SSL error", "Certificate error", "Network error",
    "Download error", "Parse error", "Other error", "Device info error", "File not accessible",
    "File not compatible", "Device not found", "Parameter fail", "Authorization failed",
    "File not available", "Config parse error", "Set settings fail", "Device reboot", "Device read fail",
    "Device not ready", "File partially compatible", "SDK too old for firmware update", "Update is not ready" };
EXPORT const char *Fenlario_GetErrorString(int32_t status)
{
    return status >= 0 && status < (int32_t)(sizeof errorTexts / sizeof *errorTexts) ? errorTexts[status] : "Unknown error";
}

static const char *const returnTexts[] = { "Ok", "Device unknown", "Device invalid", "Not supported",
    "Parameter fail", "Protected setting write", "No information", "Network request fail",
    "Device write fail", "Device read fail", "No factory reset supported", "System error", "Device bad state",
    "File write fail", "File already exists", "File not accessible", "Firmware up to date",
    "Firmware available", "Return async", "Invalid authorization", "Firmware updater application not available",
    "Device already connected", "Device not connected", "Cannot clear connected device", "Device rebooted",
    "Upload already in progress", "Download already in progress", "SDK too old for firmware update",
    "No OTA update support", "Non-Fenlario device detection disabled", "Device locked", "Device not locked",
    "Timeout" };
EXPORT const char *Fenlario_GetReturnCodeString(int32_t code)
{
    return code >= 0 && code < (int32_t)(sizeof returnTexts / sizeof *returnTexts) ? returnTexts[code] : "Unknown status";
}

EXPORT Map *Fenlario_GetMultiESN(uint16_t id)
{
    Dev *d = find(id);
    if (!d) return NULL;
    Map *m = block_new(sizeof *m);
    MapEntry *e = block_add(m, 2 * sizeof *e);
    e[0].Key = 1; e[0].Value = block_str(m, d->esn);
    m->Length = 1;
    if (d->isDongle) { e[1].Key = 2; e[1].Value = block_str(m, "DG70E5F6A7B8"); m->Length = 2; }
    m->Entries = e;
    return m;
}
EXPORT void Fenlario_FreeMap(Map *m) { block_free(m); }

EXPORT int32_t Fenlario_GetCurrentLanguageCode(uint16_t id, uint16_t *code)
{
    HEADSET_OR_RETURN(d, id);
    (void)d;
    *code = 1033;
    return OK;
}
EXPORT int32_t Fenlario_GetUSBState(uint16_t id, int32_t *speed)
{
    Dev *d = find(id);
    if (!d) return DEVICE_UNKNOWN;
    *speed = d->kind == HEADSET ? 2 : 3;
    return OK;
}
EXPORT bool Fenlario_IsCertifiedForSkypeForBusiness(uint16_t id) { return is_headset(id); }

/* ---- features and events ---- */
static const int32_t headsetFeatures[] = { 1000, 1001, 1002, 1003, 1004, 1009, 1013, 1014, 1017, 1018, 1019, 1041, 1042, 1053 };
static const int32_t cameraFeatures[] = { 1001, 1010, 1014, 1028, 1029, 1036, 1037, 1053 };
static const int32_t *features(Dev *d, int *n)
{
    *n = d->kind == HEADSET ? (int)(sizeof headsetFeatures / 4) : (int)(sizeof cameraFeatures / 4);
    return d->kind == HEADSET ? headsetFeatures : cameraFeatures;
}
EXPORT int32_t *Fenlario_GetSupportedFeatures(uint16_t id, int32_t *count)
{
    Dev *d = find(id);
    *count = 0;
    if (!d) return NULL;
    int n;
    const int32_t *f = features(d, &n);
    int32_t *copy = malloc(n * sizeof *copy);
    memcpy(copy, f, n * sizeof *copy);
    *count = n;
    return copy;
}
EXPORT void Fenlario_FreeSupportedFeatures(int32_t *f) { free(f); }
EXPORT bool Fenlario_IsFeatureSupported(uint16_t id, int32_t feature)
{
    Dev *d = find(id);
    if (!d) return false;
    int n;
    const int32_t *f = features(d, &n);
    for (int i = 0; i < n; i++)
        if (f[i] == feature) return true;
    return false;
}
EXPORT int32_t Fenlario_GetSupportedDeviceEvents(uint16_t id)
{
    Dev *d = find(id);
    return !d ? 0 : d->kind == HEADSET ? 0x0F : 0x03;
}
EXPORT int32_t Fenlario_SetSubscribedDeviceEvents(uint16_t id, int32_t mask)
{
    Dev *d = find(id);
    if (!d) return DEVICE_UNKNOWN;
    if (mask & ~Fenlario_GetSupportedDeviceEvents(id)) return PARAMETER_FAIL;
    d->subscribedEvents = mask;
    return OK;
}

/* ---- constants, named assets, panics ---- */
enum { C_INT, C_BOOL, C_STRING, C_STRUCT, C_LIST };
typedef struct Const { int kind; const char *key; int32_t i; const char *s; const struct Const *items; int n; } Const;
static const Const audioFields[] = { { C_INT, "sampleRate", 16000 }, { C_STRING, "codec", 0, "wideband" } };
static const Const buttonItems[] = { { C_STRING, NULL, 0, "hook" }, { C_STRING, NULL, 0, "mute" }, { C_STRING, NULL, 0, "volume" } };
static const Const headsetFields[] = { { C_STRING, "deviceType", 0, "headset" }, { C_INT, "maxVolume", 10 },
    { C_BOOL, "hasBusylight", 1 }, { C_STRUCT, "audio", 0, NULL, audioFields, 2 }, { C_LIST, "buttons", 0, NULL, buttonItems, 3 } };
static const Const cameraFields[] = { { C_STRING, "deviceType", 0, "camera" }, { C_INT, "maxZoom", 500 },
    { C_BOOL, "hasBusylight", 0 } };
static const Const headsetRoot = { C_STRUCT, NULL, 0, NULL, headsetFields, 5 };
static const Const cameraRoot = { C_STRUCT, NULL, 0, NULL, cameraFields, 3 };

EXPORT Const *Fenlario_GetConstants(uint16_t id)
{
    Dev *d = find(id);
    if (!d) return NULL;
    Const *root = malloc(sizeof *root);
    *root = d->kind == HEADSET ? headsetRoot : cameraRoot;
    return root;
}
EXPORT void Fenlario_ReleaseConst(Const *root) { free(root); }
EXPORT const Const *Fenlario_GetField(const Const *c, const char *key)
{
    if (!c || !key) return NULL;
    if (c->kind == C_LIST) {
        char *end;
        long idx = strtol(key, &end, 10);
        return *key && !*end && idx >= 0 && idx < c->n ? &c->items[idx] : NULL;
    }
    if (c->kind != C_STRUCT) return NULL;
    for (int i = 0; i < c->n; i++)
        if (strcmp(c->items[i].key, key) == 0) return &c->items[i];
    return NULL;
}
EXPORT const Const *Fenlario_GetConst(const Const *root, const char *key) { return Fenlario_GetField(root, key); }
EXPORT const Const *Fenlario_ListElement(const Const *c, int32_t idx)
{
    return c && c->kind == C_LIST && idx >= 0 && idx < c->n ? &c->items[idx] : NULL;
}
EXPORT bool Fenlario_IsInt(const Const *c) { return c && c->kind == C_INT; }
EXPORT bool Fenlario_IsBool(const Const *c) { return c && c->kind == C_BOOL; }
EXPORT bool Fenlario_IsString(const Const *c) { return c && c->kind == C_STRING; }
EXPORT bool Fenlario_IsStruct(const Const *c) { return c && c->kind == C_STRUCT; }
EXPORT bool Fenlario_IsList(const Const *c) { return c && c->kind == C_LIST; }
EXPORT int32_t Fenlario_AsInt(const Const *c) { return c && c->kind == C_INT ? c->i : 0; }
EXPORT bool Fenlario_AsBool(const Const *c) { return c && c->kind == C_BOOL && c->i; }
EXPORT const char *Fenlario_AsString(const Const *c) { return c && c->kind == C_STRING ? c->s : NULL; }

EXPORT int32_t Fenlario_GetNamedAsset(uint16_t id, const char *name, NamedAsset **asset)
{
    *asset = NULL;
    Dev *d = find(id);
    if (!d) return DEVICE_UNKNOWN;
    if (!name || strcmp(name, "product_image") != 0) return NO_INFORMATION;
    NamedAsset *a = block_new(sizeof *a);
    StringPair *meta = block_add(a, 2 * sizeof *meta), *elements = block_add(a, 2 * sizeof *elements);
    char text[128];
    meta[0].A = block_str(a, "type"); meta[0].B = block_str(a, "image");
    meta[1].A = block_str(a, "product"); meta[1].B = block_str(a, d->name);
    snprintf(text, sizeof text, "file:///usr/share/fenlario/images/%04x.png", d->pid);
    elements[0].A = block_str(a, text); elements[0].B = block_str(a, "image/png");
    snprintf(text, sizeof text, "file:///usr/share/fenlario/images/%04x.svg", d->pid);
    elements[1].A = block_str(a, text); elements[1].B = block_str(a, "image/svg+xml");
    a->Metadata = meta; a->MetadataCount = 2; a->Elements = elements; a->ElementCount = 2;
    *asset = a;
    return OK;
}
EXPORT void Fenlario_FreeAsset(NamedAsset *a) { block_free(a); }

EXPORT PanicList *Fenlario_GetPanics(uint16_t id)
{
    Dev *d = find(id);
    if (!d) return NULL;
    PanicList *p = block_new(sizeof *p);
    Panic *list = block_add(p, 2 * sizeof *list);
    for (int i = 0; i < 2; i++)
        for (int b = 0; b < 16; b++) list[i].Code[b] = (uint8_t)(d->id * 0x10 + i * 0x20 + b);
    p->Count = 2; p->List = list;
    return p;
}
EXPORT void Fenlario_FreePanicListType(PanicList *p) { block_free(p); }

/* ---- softphone integration ---- */
EXPORT bool Fenlario_ConnectToFenlarioApplication(const char *guid, const char *name)
{
    if (!guid || !*guid || !name || !*name || clientConnected) return false;
    copy_text(clientGuid, sizeof clientGuid, guid);
    copy_text(clientName, sizeof clientName, name);
    clientConnected = true;
    return true;
}
EXPORT void Fenlario_DisconnectFromFenlarioApplication(void) { clientConnected = false; clientReady = false; }
EXPORT void Fenlario_SetSoftphoneReady(bool ready) { clientReady = clientConnected && ready; }
EXPORT bool Fenlario_IsSoftphoneInFocus(void) { return clientConnected && clientReady; }

/* ---- call control and busylight ---- */
#define CALL_SETTER(fn, field) \
    EXPORT int32_t fn(uint16_t id, bool value) \
    { \
        HEADSET_OR_RETURN(d, id); \
        d->field = value; \
        log_line(#field " %d on device %u", value, id); \
        return OK; \
    }
CALL_SETTER(Fenlario_SetOffHook, offHook)
CALL_SETTER(Fenlario_SetRinger, ringer)
CALL_SETTER(Fenlario_SetMute, mute)
CALL_SETTER(Fenlario_SetHold, hold)
CALL_SETTER(Fenlario_SetOnline, online)
EXPORT bool Fenlario_IsOffHookSupported(uint16_t id) { return is_headset(id); }
EXPORT bool Fenlario_IsRingerSupported(uint16_t id) { return is_headset(id); }
EXPORT bool Fenlario_IsMuteSupported(uint16_t id) { return is_headset(id); }
EXPORT bool Fenlario_IsHoldSupported(uint16_t id) { return is_headset(id); }
EXPORT bool Fenlario_IsOnlineSupported(uint16_t id) { return is_headset(id); }

EXPORT bool Fenlario_IsBusylightSupported(uint16_t id) { return is_headset(id); }
EXPORT bool Fenlario_GetBusylightStatus(uint16_t id) { Dev *d = find(id); return d && d->busylight; }
EXPORT int32_t Fenlario_SetBusylightStatus(uint16_t id, bool value)
{
    HEADSET_OR_RETURN(d, id);
    d->busylight = value;
    return OK;
}
EXPORT void Fenlario_RegisterBusylightEvent(void (*cb)(uint16_t, bool)) { busylightCb = cb; }

/* ---- battery ---- */
static BatteryStatus *battery_of(Dev *d)
{
    BatteryStatus *b = block_new(sizeof *b);
    BatteryUnit *u = block_add(b, 2 * sizeof *u);
    u[0].Level = d->earbudLevel[0]; u[0].Component = 4; /* LEFT */
    u[1].Level = d->earbudLevel[1]; u[1].Component = 3; /* RIGHT */
    b->Level = d->battery; b->Charging = d->charging; b->Low = d->battery < 15; b->Component = 2; /* COMBINED */
    b->ExtraCount = 2; b->Extra = u;
    return b;
}
EXPORT int32_t Fenlario_GetBatteryStatusV2(uint16_t id, BatteryStatus **status)
{
    *status = NULL;
    HEADSET_OR_RETURN(d, id);
    *status = battery_of(d);
    return OK;
}
EXPORT void Fenlario_FreeBatteryStatus(BatteryStatus *b) { block_free(b); }
EXPORT void Fenlario_RegisterBatteryStatusUpdateCallbackV2(void (*cb)(uint16_t, void *)) { batteryCb = cb; }

/* ---- settings ---- */
static bool list_key_ok(int32_t key) { return key >= 0 && key < 3; }
static void setting_info(void *block, SettingInfo *s, Dev *d, int i)
{
    s->Guid = block_str(block, settingGuid[i]);
    s->SubGroup = block_str(block, "General");
    s->GroupName = block_str(block, "General");
    s->GroupHelpText = block_str(block, "General settings of the device");
    s->Visibility = 0;
    if (i == 0) {
        s->Name = block_str(block, "Sidetone");
        s->HelpText = block_str(block, "Hear your own voice in the headset");
        s->ControlType = 1; s->DataType = 0;
        uint8_t *v = block_add(block, 1); *v = (uint8_t)d->sidetone; s->CurrentValue = v;
    } else if (i == 1) {
        s->Name = block_str(block, "Ringtone");
        s->HelpText = block_str(block, "Tone played for an incoming call");
        s->ControlType = 2; s->DataType = 0; s->IsDependent = true; s->IsPc = true;
        uint8_t *v = block_add(block, 1); *v = (uint8_t)d->ringtone; s->CurrentValue = v;
        ListKeyValue *values = block_add(block, 3 * sizeof *values);
        for (int k = 0; k < 3; k++) {
            Dependency *dep = block_add(block, sizeof *dep);
            dep->Guid = block_str(block, settingGuid[0]);
            dep->Enable = k != 0; /* sidetone only with a ringtone on */
            values[k].Key = k; values[k].Value = block_str(block, ringtoneNames[k]);
            values[k].DependentCount = 1; values[k].Dependencies = dep;
        }
        s->ListSize = 3; s->ListKeyValues = values;
    } else {
        s->Name = block_str(block, "Device name");
        s->HelpText = block_str(block, "Name the device shows to others");
        s->ControlType = 5; s->DataType = 1;
        s->CurrentValue = (void *)block_str(block, d->deviceName);
        ValidationRule *r = block_add(block, sizeof *r);
        r->MinLength = 1; r->MaxLength = 16;
        r->Regex = block_str(block, "^[A-Za-z0-9 ]*$");
        r->Error = block_str(block, "Use 1 to 16 letters, digits or spaces");
        s->IsValidation = true; s->ValidationRules = r;
    }
}
static SettingsBlock *settings_of(Dev *d, const char *guid)
{
    SettingsBlock *b = block_new(sizeof *b);
    SettingInfo *infos = block_add(b, NSETTINGS * sizeof *infos);
    for (int i = 0; i < NSETTINGS; i++)
        if (!guid || strcmp(guid, settingGuid[i]) == 0) setting_info(b, &infos[b->Count++], d, i);
    b->Infos = infos;
    return b;
}
EXPORT SettingsBlock *Fenlario_GetSettings(uint16_t id)
{
    Dev *d = find(id);
    return d ? settings_of(d, NULL) : NULL;
}
EXPORT SettingsBlock *Fenlario_GetSetting(uint16_t id, const char *guid)
{
    Dev *d = find(id);
    return d && guid ? settings_of(d, guid) : NULL;
}
EXPORT void Fenlario_FreeDeviceSettings(SettingsBlock *b) { block_free(b); }

EXPORT int32_t Fenlario_SetSettings(uint16_t id, SettingsBlock *b)
{
    Dev *d = find(id);
    if (!d) return DEVICE_UNKNOWN;
    if (!b) return PARAMETER_FAIL;
    d->nfailed = 0;
    SettingInfo *infos = b->Infos;
    for (uint32_t n = 0; n < b->Count; n++) {
        SettingInfo *s = &infos[n];
        int i = 0;
        while (i < NSETTINGS && (!s->Guid || strcmp(s->Guid, settingGuid[i]) != 0)) i++;
        bool ok = i < NSETTINGS && s->CurrentValue;
        if (ok && i == 0) {
            int32_t v = *(int32_t *)s->CurrentValue;
            if ((ok = v == 0 || v == 1)) d->sidetone = v;
        } else if (ok && i == 1) {
            int32_t v = *(int32_t *)s->CurrentValue;
            if ((ok = list_key_ok(v))) d->ringtone = v;
        } else if (ok) {
            size_t len = strlen(s->CurrentValue);
            if ((ok = len >= 1 && len <= 16)) copy_text(d->deviceName, sizeof d->deviceName, s->CurrentValue);
        }
        if (!ok && d->nfailed < NSETTINGS) {
            const char *name = i == 0 ? "Sidetone" : i == 1 ? "Ringtone" : i == 2 ? "Device name" : s->Guid;
            copy_text(d->failed[d->nfailed++], 64, name);
        }
    }
    log_line("settings written to device %u, %d refused", id, d->nfailed);
    return d->nfailed ? PARAMETER_FAIL : OK;
}
EXPORT FailedSettings *Fenlario_GetFailedSettingNames(uint16_t id)
{
    Dev *d = find(id);
    if (!d) return NULL;
    FailedSettings *f = block_new(sizeof *f);
    const char **names = block_add(f, NSETTINGS * sizeof *names);
    for (int i = 0; i < d->nfailed; i++) names[i] = block_str(f, d->failed[i]);
    f->Count = d->nfailed; f->Names = names;
    return f;
}
EXPORT void *Fenlario_FreeFailedSettings(FailedSettings *f) { block_free(f); return NULL; }
EXPORT bool Fenlario_IsFactoryResetSupported(uint16_t id) { return find(id) != NULL; }
EXPORT int32_t Fenlario_FactoryReset(uint16_t id)
{
    Dev *d = find(id);
    if (!d) return DEVICE_UNKNOWN;
    d->sidetone = 1; d->ringtone = 1; d->nfailed = 0;
    copy_text(d->deviceName, sizeof d->deviceName, d->defaultName);
    return OK;
}
EXPORT bool Fenlario_IsSettingProtectionEnabled(uint16_t id) { (void)id; return false; }

/* ---- equalizer ---- */
EXPORT bool Fenlario_IsEqualizerSupported(uint16_t id) { return is_headset(id); }
EXPORT bool Fenlario_IsEqualizerEnabled(uint16_t id) { Dev *d = find(id); return d && d->eqEnabled; }
EXPORT int32_t Fenlario_EnableEqualizer(uint16_t id, bool value)
{
    HEADSET_OR_RETURN(d, id);
    d->eqEnabled = value;
    return OK;
}
EXPORT int32_t Fenlario_GetEqualizerParameters(uint16_t id, EqBand *bands, int32_t *n)
{
    HEADSET_OR_RETURN(d, id);
    if (!bands || !n || *n < 0) return PARAMETER_FAIL;
    int count = *n < NBANDS ? *n : NBANDS;
    for (int i = 0; i < count; i++) {
        bands[i].MaxGain = 12.0f; bands[i].CenterFrequency = bandFrequency[i]; bands[i].CurrentGain = d->gains[i];
    }
    *n = count;
    return OK;
}
EXPORT int32_t Fenlario_SetEqualizerParameters(uint16_t id, const float *gains, int32_t n)
{
    HEADSET_OR_RETURN(d, id);
    if (!gains || n < 0 || n > NBANDS) return PARAMETER_FAIL;
    for (int i = 0; i < n; i++)
        if (gains[i] < -12.0f || gains[i] > 12.0f) return PARAMETER_FAIL;
    for (int i = 0; i < n; i++) d->gains[i] = gains[i];
    return OK;
}

/* ---- date and time ---- */
EXPORT bool Fenlario_IsSetDateTimeSupported(uint16_t id) { return is_headset(id); }
EXPORT int32_t Fenlario_SetDateTime(uint16_t id, const Timedate *t)
{
    HEADSET_OR_RETURN(d, id);
    if (!t) return PARAMETER_FAIL;
    struct tm tm = { .tm_sec = t->sec, .tm_min = t->min, .tm_hour = t->hour, .tm_mday = t->mday,
                     .tm_mon = t->mon, .tm_year = t->year, .tm_wday = t->wday };
    d->timestamp = (int64_t)timegm(&tm);
    return OK;
}
EXPORT int32_t Fenlario_SetTimestamp(uint16_t id, intptr_t value)
{
    HEADSET_OR_RETURN(d, id);
    d->timestamp = value;
    return OK;
}
EXPORT int32_t Fenlario_GetTimestamp(uint16_t id, intptr_t *value)
{
    HEADSET_OR_RETURN(d, id);
    *value = (intptr_t)d->timestamp;
    return OK;
}

/* ---- device modes and commands ---- */
EXPORT int32_t Fenlario_SetWizardMode(uint16_t id, intptr_t mode)
{
    HEADSET_OR_RETURN(d, id);
    if (mode < 0 || mode > 2) return PARAMETER_FAIL;
    d->wizard = (int)mode;
    return OK;
}
EXPORT int32_t Fenlario_GetWizardMode(uint16_t id, intptr_t *mode)
{
    HEADSET_OR_RETURN(d, id);
    *mode = d->wizard;
    return OK;
}
EXPORT int32_t Fenlario_GetSecureConnectionMode(uint16_t id, intptr_t *mode)
{
    HEADSET_OR_RETURN(d, id);
    *mode = d->secureMode;
    return OK;
}
EXPORT bool Fenlario_IsGnHidStdHidSupported(uint16_t id) { return is_headset(id); }
EXPORT int32_t Fenlario_GetHidWorkingState(uint16_t id, int32_t *state)
{
    Dev *d = find(id);
    if (!d) return DEVICE_UNKNOWN;
    *state = d->hidState;
    return OK;
}
EXPORT int32_t Fenlario_SetHidWorkingState(uint16_t id, int32_t state)
{
    HEADSET_OR_RETURN(d, id);
    if (state != 1 && state != 2) return PARAMETER_FAIL;
    d->hidState = state;
    return OK;
}
EXPORT int32_t Fenlario_WriteHIDCommand(uint16_t id, uint16_t page, uint16_t usage, bool value)
{
    HEADSET_OR_RETURN(d, id);
    (void)page; (void)usage; (void)value;
    d->hidCommands++;
    return OK;
}
EXPORT int32_t Fenlario_RequestNoHangupToneNextTime(uint16_t id)
{
    HEADSET_OR_RETURN(d, id);
    d->noHangupTone = true;
    return OK;
}
EXPORT int32_t Fenlario_PlayRingtone(uint16_t id, uint8_t level, uint8_t type)
{
    HEADSET_OR_RETURN(d, id);
    if (type > 2) return PARAMETER_FAIL;
    (void)level;
    d->ringtonesPlayed++;
    return OK;
}
EXPORT int32_t Fenlario_RebootDevice(uint16_t id)
{
    HEADSET_OR_RETURN(d, id);
    d->rebootCount++;
    return OK;
}
EXPORT int32_t Fenlario_GetLock(uint16_t id)
{
    Dev *d = find(id);
    if (!d) return DEVICE_UNKNOWN;
    if (d->locked) return DEVICE_LOCK;
    d->locked = true;
    return OK;
}
EXPORT int32_t Fenlario_ReleaseLock(uint16_t id)
{
    Dev *d = find(id);
    if (!d) return DEVICE_UNKNOWN;
    if (!d->locked) return DEVICE_NOT_LOCK;
    d->locked = false;
    return OK;
}
EXPORT bool Fenlario_IsLocked(uint16_t id) { Dev *d = find(id); return d && d->locked; }
EXPORT bool Fenlario_IsHidEventsFromNonFenlarioDevicesEnabled(void) { return hidEventsNonFenlario; }
EXPORT int32_t Fenlario_SetHidEventsFromNonFenlarioDevices(bool value)
{
    if (!nonFenlarioDetection) return NON_FENLARIO_DISABLED;
    hidEventsNonFenlario = value;
    return OK;
}
EXPORT bool Fenlario_IsStdHidEventsFromFenlarioDevicesEnabled(void) { return stdHidEventsFenlario; }
EXPORT void Fenlario_SetStdHidEventsFromFenlarioDevices(bool value) { stdHidEventsFenlario = value; }

/* ---- Bluetooth pairing (the headset's dongle) ---- */
static PairingListBlock *pairing_block(const Bt *list, int n, int type)
{
    PairingListBlock *b = block_new(sizeof *b);
    PairedDevice *p = block_add(b, (n ? n : 1) * sizeof *p);
    for (int i = 0; i < n; i++) {
        p[i].Name = block_str(b, list[i].Name);
        memcpy(p[i].Addr, list[i].Addr, 6);
        p[i].Connected = list[i].Connected;
    }
    b->Count = n; b->Devices = p; b->ListType = type;
    return b;
}
static int find_bt(const Bt *list, int n, const PairedDevice *p)
{
    for (int i = 0; p && i < n; i++)
        if (memcmp(list[i].Addr, p->Addr, 6) == 0) return i;
    return -1;
}
EXPORT void Fenlario_RegisterPairingListCallback(void (*cb)(uint16_t, void *)) { pairingCb = cb; }
EXPORT bool Fenlario_IsPairingListSupported(uint16_t id) { return is_headset(id); }
EXPORT PairingListBlock *Fenlario_GetPairingList(uint16_t id)
{
    Dev *d = find(id);
    return d && d->kind == HEADSET ? pairing_block(d->paired, d->npaired, 1 /* PairedDevices */) : NULL;
}
EXPORT void Fenlario_FreePairingList(PairingListBlock *b) { block_free(b); }
EXPORT int32_t Fenlario_ConnectPairedDevice(uint16_t id, const PairedDevice *p)
{
    HEADSET_OR_RETURN(d, id);
    int i = find_bt(d->paired, d->npaired, p);
    if (i < 0) return PARAMETER_FAIL;
    for (int k = 0; k < d->npaired; k++) d->paired[k].Connected = k == i;
    return OK;
}
EXPORT int32_t Fenlario_DisConnectPairedDevice(uint16_t id, const PairedDevice *p)
{
    HEADSET_OR_RETURN(d, id);
    int i = find_bt(d->paired, d->npaired, p);
    if (i < 0) return PARAMETER_FAIL;
    if (!d->paired[i].Connected) return DEVICE_NOT_CONNECTED;
    d->paired[i].Connected = false;
    return OK;
}
EXPORT int32_t Fenlario_ClearPairedDevice(uint16_t id, const PairedDevice *p)
{
    HEADSET_OR_RETURN(d, id);
    int i = find_bt(d->paired, d->npaired, p);
    if (i < 0) return PARAMETER_FAIL;
    if (d->paired[i].Connected) return CANNOT_CLEAR_CONNECTED;
    memmove(&d->paired[i], &d->paired[i + 1], (d->npaired - i - 1) * sizeof *d->paired);
    d->npaired--;
    return OK;
}
EXPORT int32_t Fenlario_ClearPairingList(uint16_t id)
{
    HEADSET_OR_RETURN(d, id);
    d->npaired = 0;
    return OK;
}
EXPORT int32_t Fenlario_ConnectBTDevice(uint16_t id)
{
    HEADSET_OR_RETURN(d, id);
    if (!d->npaired) return DEVICE_NOT_CONNECTED;
    for (int k = 0; k < d->npaired; k++) d->paired[k].Connected = k == 0;
    return OK;
}
EXPORT int32_t Fenlario_DisconnectBTDevice(uint16_t id)
{
    HEADSET_OR_RETURN(d, id);
    for (int k = 0; k < d->npaired; k++) d->paired[k].Connected = false;
    return OK;
}
EXPORT int32_t Fenlario_ConnectNewDevice(uint16_t id, const PairedDevice *p)
{
    HEADSET_OR_RETURN(d, id);
    int i = find_bt(d->found, d->nfound, p);
    if (i < 0) return PARAMETER_FAIL;
    if (find_bt(d->paired, d->npaired, p) < 0 && d->npaired < MAXPAIRED) d->paired[d->npaired++] = d->found[i];
    for (int k = 0; k < d->npaired; k++) d->paired[k].Connected = memcmp(d->paired[k].Addr, p->Addr, 6) == 0;
    return OK;
}
EXPORT const char *Fenlario_GetConnectedBTDeviceName(uint16_t id)
{
    Dev *d = find(id);
    for (int k = 0; d && k < d->npaired; k++)
        if (d->paired[k].Connected) return d->paired[k].Name;
    return NULL;
}
EXPORT int32_t Fenlario_SetAutoPairing(uint16_t id, int32_t value)
{
    HEADSET_OR_RETURN(d, id);
    d->autoPairing = value != 0;
    return OK;
}
EXPORT bool Fenlario_GetAutoPairing(uint16_t id) { Dev *d = find(id); return d && d->autoPairing; }
EXPORT int32_t Fenlario_SetBTPairing(uint16_t id)
{
    HEADSET_OR_RETURN(d, id);
    d->pairingMode = true;
    return OK;
}
EXPORT int32_t Fenlario_StopBTPairing(uint16_t id)
{
    HEADSET_OR_RETURN(d, id);
    d->pairingMode = false;
    return OK;
}
EXPORT int32_t Fenlario_SearchNewDevices(uint16_t id)
{
    HEADSET_OR_RETURN(d, id);
    bt_set(&d->found[0], "Conference Phone", 0x21, false);
    bt_set(&d->found[1], "Smartwatch", 0x22, false);
    d->nfound = 2;
    if (pairingCb) {
        pairingCb(id, pairing_block(d->found, d->nfound, 0 /* SearchResult */));
        pairingCb(id, pairing_block(d->found, 0, 2 /* SearchComplete */));
    }
    return OK;
}
EXPORT PairingListBlock *Fenlario_GetSearchDeviceList(uint16_t id)
{
    /* The caller never frees this list, so it lives in the device. */
    Dev *d = find(id);
    if (!d || d->kind != HEADSET) return NULL;
    for (int i = 0; i < d->nfound; i++) {
        d->foundList[i].Name = d->found[i].Name;
        memcpy(d->foundList[i].Addr, d->found[i].Addr, 6);
        d->foundList[i].Connected = d->found[i].Connected;
    }
    d->foundBlock.Count = d->nfound; d->foundBlock.Devices = d->foundList; d->foundBlock.ListType = 0;
    return &d->foundBlock;
}

/* ---- configurable buttons ---- */
static ButtonTakeOver *buttons_block(int only, uint16_t action)
{
    static const uint16_t actionKeys[NBUTTONS][2] = { { 1, 2 }, { 1, 0 }, { 1, 3 } };
    static const char *const actionNames[4] = { "", "Tap", "Double tap", "Press" };
    ButtonTakeOver *t = block_new(sizeof *t);
    ButtonInfo *infos = block_add(t, NBUTTONS * sizeof *infos);
    for (int b = 0; b < NBUTTONS; b++) {
        if (only >= 0 && b != only) continue;
        ButtonInfo *info = &infos[t->Count++];
        ButtonType *types = block_add(t, 2 * sizeof *types);
        info->Key = (uint16_t)(b + 1); info->Value = block_str(t, buttonNames[b]);
        for (int a = 0; a < 2; a++) {
            uint16_t key = only >= 0 ? (a ? 0 : action) : actionKeys[b][a];
            if (!key) continue;
            types[info->TypeSize].Key = key;
            types[info->TypeSize++].Value = block_str(t, actionNames[key < 4 ? key : 0]);
        }
        info->Types = types;
    }
    t->Info = infos;
    return t;
}
EXPORT bool Fenlario_IsRemoteMMISupported(uint16_t id) { return is_headset(id); }
EXPORT ButtonTakeOver *Fenlario_GetSupportedButtonEvents(uint16_t id)
{
    return is_headset(id) ? buttons_block(-1, 0) : NULL;
}
EXPORT void Fenlario_FreeButtonEvents(ButtonTakeOver *t) { block_free(t); }
static int32_t button_focus(uint16_t id, const ButtonTakeOver *t, bool take)
{
    HEADSET_OR_RETURN(d, id);
    if (!t || !t->Info) return PARAMETER_FAIL;
    int named = 0;
    const ButtonInfo *infos = t->Info;
    for (int i = 0; i < t->Count; i++) {
        const ButtonInfo *info = &infos[i];
        if (info->Key < 1 || info->Key > NBUTTONS) continue;
        const ButtonType *types = info->Types;
        uint32_t *taken = &d->takenActions[info->Key - 1];
        bool noActions = info->TypeSize <= 0 || !types;
        if (noActions && take) continue;
        if (noActions) *taken = 0; /* a release without actions gives back the whole button */
        for (int a = 0; !noActions && a < info->TypeSize; a++) {
            uint32_t bit = types[a].Key < 32 ? 1u << types[a].Key : 0;
            *taken = take ? *taken | bit : *taken & ~bit;
        }
        named++;
    }
    return named ? OK : PARAMETER_FAIL;
}
EXPORT int32_t Fenlario_GetButtonFocus(uint16_t id, const ButtonTakeOver *t) { return button_focus(id, t, true); }
EXPORT int32_t Fenlario_ReleaseButtonFocus(uint16_t id, const ButtonTakeOver *t) { return button_focus(id, t, false); }
EXPORT void Fenlario_RegisterForGNPButtonEvent(void (*cb)(uint16_t, void *)) { gnpCb = cb; }

/* ---- remote MMI v2 ---- */
static int mmi_index(int32_t type)
{
    for (int i = 0; i < NMMI; i++)
        if (mmiTypes[i] == type) return i;
    return -1;
}
EXPORT int32_t Fenlario_GetRemoteMmiTypes(uint16_t id, MmiDefinition **types, int32_t *count)
{
    *types = NULL; *count = 0;
    HEADSET_OR_RETURN(d, id);
    (void)d;
    MmiDefinition *t = block_new(NMMI * sizeof *t);
    t[0] = (MmiDefinition){ 0, 0x04 | 0x08 | 0x20, 1 | 2, 0x01 | 0x02 | 0x04 | 0x08, true, true, true };
    t[1] = (MmiDefinition){ 128, 0x04, 2, 0x01 | 0x02 | 0x04, true, false, false };
    *types = t; *count = NMMI;
    return OK;
}
EXPORT void Fenlario_FreeRemoteMmiTypes(MmiDefinition *t) { block_free(t); }
EXPORT int32_t Fenlario_GetRemoteMmiFocus(uint16_t id, int32_t type, int32_t mask, int32_t priority)
{
    HEADSET_OR_RETURN(d, id);
    int i = mmi_index(type);
    if (i < 0 || priority < 0 || priority > 2) return PARAMETER_FAIL;
    d->mmiFocus[i] = true; d->mmiMask[i] = mask;
    return OK;
}
EXPORT int32_t Fenlario_ReleaseRemoteMmiFocus(uint16_t id, int32_t type)
{
    HEADSET_OR_RETURN(d, id);
    int i = mmi_index(type);
    if (i < 0) return PARAMETER_FAIL;
    d->mmiFocus[i] = false; d->mmiMask[i] = 0;
    return OK;
}
EXPORT int32_t Fenlario_IsRemoteMmiInFocus(uint16_t id, int32_t type, int32_t *inFocus)
{
    *inFocus = 0;
    HEADSET_OR_RETURN(d, id);
    int i = mmi_index(type);
    if (i < 0) return PARAMETER_FAIL;
    *inFocus = d->mmiFocus[i];
    return OK;
}
EXPORT int32_t Fenlario_SetRemoteMmiAction(uint16_t id, int32_t type, MmiOutput output)
{
    HEADSET_OR_RETURN(d, id);
    int i = mmi_index(type);
    if (i < 0) return PARAMETER_FAIL;
    d->mmiOutput[i] = output;
    return OK;
}
EXPORT void Fenlario_RegisterRemoteMmiCallback(void (*cb)(uint16_t, int32_t, int32_t)) { mmiCb = cb; }

/* ---- firmware ---- */
static const char *const headsetOffered[] = { "3.1.2", "3.2.0-beta", "3.2.0" };
static const char *const cameraOffered[] = { "1.8.0" };
static const char *const *offered(Dev *d, int *n)
{
    *n = d->kind == HEADSET ? 3 : 1;
    return d->kind == HEADSET ? headsetOffered : cameraOffered;
}
static int version_cmp(const char *a, const char *b)
{
    int x[3] = { 0 }, y[3] = { 0 };
    sscanf(a, "%d.%d.%d", &x[0], &x[1], &x[2]);
    sscanf(b, "%d.%d.%d", &y[0], &y[1], &y[2]);
    for (int i = 0; i < 3; i++)
        if (x[i] != y[i]) return x[i] < y[i] ? -1 : 1;
    return 0;
}
static const uint16_t *utf16(void *block, const char *s)
{
    size_t n = strlen(s);
    uint16_t *w = block_add(block, (n + 1) * 2);
    for (size_t i = 0; i < n; i++) w[i] = (uint8_t)s[i];
    return w;
}
static void firmware_info(void *block, FirmwareInfo *f, const char *version)
{
    char notes[96];
    snprintf(notes, sizeof notes, "Release %s: stability improvements", version);
    f->Version = block_str(block, version);
    f->FileSize = block_str(block, "1.2 MB");
    f->ReleaseDate = block_str(block, strcmp(version, "3.2.0") == 0 ? "2026-10-01" : "2026-03-15");
    f->Stage = block_str(block, "Production");
    f->ReleaseNotes = utf16(block, notes);
}
static void firmware_path(char *path, size_t n, Dev *d, const char *version)
{
    const char *tmp = getenv("TMPDIR");
    snprintf(path, n, "%s/standin-fw-%u-%s.bin", tmp && *tmp ? tmp : "/tmp", d->id, version);
}
EXPORT int32_t Fenlario_CheckForFirmwareUpdate(uint16_t id, const char *key)
{
    (void)key;
    Dev *d = find(id);
    if (!d) return DEVICE_UNKNOWN;
    int n;
    const char *const *v = offered(d, &n);
    for (int i = 0; i < n; i++)
        if (version_cmp(v[i], d->fw) > 0) return FW_AVAILABLE;
    return FW_UP_TO_DATE;
}
EXPORT FirmwareInfo *Fenlario_GetLatestFirmwareInformation(uint16_t id, const char *key)
{
    (void)key;
    Dev *d = find(id);
    if (!d) return NULL;
    int n;
    const char *const *v = offered(d, &n);
    FirmwareInfo *f = block_new(sizeof *f);
    firmware_info(f, f, v[n - 1]);
    return f;
}
EXPORT FirmwareList *Fenlario_GetAllFirmwareInformation(uint16_t id, const char *key)
{
    (void)key;
    Dev *d = find(id);
    if (!d) return NULL;
    int n;
    const char *const *v = offered(d, &n);
    FirmwareList *l = block_new(sizeof *l);
    FirmwareInfo *infos = block_add(l, n * sizeof *infos);
    for (int i = 0; i < n; i++) firmware_info(l, &infos[i], v[i]);
    l->Count = n; l->Infos = infos;
    return l;
}
EXPORT void Fenlario_FreeFirmwareInfo(FirmwareInfo *f) { block_free(f); }
EXPORT void Fenlario_FreeFirmwareInfoList(FirmwareList *l) { block_free(l); }
EXPORT void Fenlario_RegisterFirmwareProgressCallBack(void (*cb)(uint16_t, int32_t, int32_t, uint16_t, const char *)) { firmwareCb = cb; }
static void firmware_progress(uint16_t id, int32_t type, int32_t status, uint16_t percent, const char *what)
{
    log_line("%s %u%% on device %u", what, percent, id);
    if (firmwareCb) firmwareCb(id, type, status, percent, what);
}
EXPORT int32_t Fenlario_DownloadFirmware(uint16_t id, const char *version, const char *key)
{
    (void)key;
    Dev *d = find(id);
    if (!d) return DEVICE_UNKNOWN;
    int n, known = 0;
    const char *const *v = offered(d, &n);
    for (int i = 0; version && i < n; i++) known |= strcmp(v[i], version) == 0;
    if (!known) return PARAMETER_FAIL;
    char path[512];
    firmware_path(path, sizeof path, d, version);
    firmware_progress(id, 0, 0, 0, "Download initiating");
    FILE *f = fopen(path, "w");
    if (!f) return 13 /* FileWriteFail */;
    fprintf(f, "firmware %s for %04x\n", version, d->pid);
    fclose(f);
    firmware_progress(id, 0, 1, 50, "Download in progress");
    firmware_progress(id, 0, 2, 100, "Download completed");
    return RETURN_ASYNC;
}
EXPORT char *Fenlario_GetFirmwareFilePath(uint16_t id, const char *version)
{
    Dev *d = find(id);
    if (!d || !version) return NULL;
    char path[512];
    firmware_path(path, sizeof path, d, version);
    return access(path, R_OK) == 0 ? strdup(path) : NULL;
}
EXPORT int32_t Fenlario_UpdateFirmware(uint16_t id, const char *path)
{
    Dev *d = find(id);
    if (!d) return DEVICE_UNKNOWN;
    FILE *f = path ? fopen(path, "r") : NULL;
    if (!f) return FILE_NOT_ACCESSIBLE;
    char version[32];
    unsigned pid = 0;
    int read = fscanf(f, "firmware %31s for %x", version, &pid);
    fclose(f);
    if (read != 2 || pid != (unsigned)d->pid) return PARAMETER_FAIL; /* not an update for this device */
    firmware_progress(id, 1, 0, 0, "Update initiating");
    firmware_progress(id, 1, 1, 50, "Update in progress");
    copy_text(d->fw, sizeof d->fw, version);
    firmware_progress(id, 1, 2, 100, "Update completed");
    return OK;
}
EXPORT int32_t Fenlario_CancelFirmwareDownload(uint16_t id) { return find(id) ? OK : DEVICE_UNKNOWN; }
EXPORT int32_t Fenlario_DownloadFirmwareUpdater(uint16_t id, const char *key) { (void)key; return find(id) ? OK : DEVICE_UNKNOWN; }
EXPORT bool Fenlario_IsFirmwareLockEnabled(uint16_t id) { (void)id; return false; }

/* ---- uploads ---- */
EXPORT bool Fenlario_IsUploadRingtoneSupported(uint16_t id) { return is_headset(id); }
EXPORT bool Fenlario_IsUploadImageSupported(uint16_t id) { return is_camera(id); }
EXPORT AudioFile Fenlario_GetAudioFileParametersForUpload(uint16_t id)
{
    AudioFile a = { 0 };
    if (is_headset(id)) a = (AudioFile){ 1 /* WAV uncompressed */, 1, 16, 16000, 256 * 1024 };
    return a;
}
EXPORT void Fenlario_RegisterUploadProgress(void (*cb)(uint16_t, int32_t, uint16_t, const char *)) { uploadCb = cb; }
static int32_t upload(uint16_t id, const char *file, int kind)
{
    Dev *d = find(id);
    if (!d) return DEVICE_UNKNOWN;
    if (d->kind != kind) return NOT_SUPPORTED;
    FILE *f = file ? fopen(file, "rb") : NULL;
    if (!f) return FILE_NOT_ACCESSIBLE;
    char buf[4096];
    size_t total = 0, n;
    if (uploadCb) uploadCb(id, 0, 0, "Upload started");
    while ((n = fread(buf, 1, sizeof buf, f)) > 0) total += n;
    fclose(f);
    char text[64];
    snprintf(text, sizeof text, "%zu bytes uploaded", total);
    log_line("%s to device %u", text, id);
    if (uploadCb) uploadCb(id, 1, 100, text);
    return OK;
}
EXPORT int32_t Fenlario_UploadWavRingtone(uint16_t id, const char *file) { return upload(id, file, HEADSET); }
EXPORT int32_t Fenlario_UploadRingtone(uint16_t id, const char *file) { return upload(id, file, HEADSET); }
EXPORT int32_t Fenlario_UploadImage(uint16_t id, const char *file) { return upload(id, file, CAMERA); }

/* ---- logging ---- */
EXPORT void Fenlario_ConfigureLogging(int32_t flag, int32_t enable)
{
    if (flag < 0 || flag > 2) return;
    loggingFlags = enable ? loggingFlags | 1 << flag : loggingFlags & ~(1 << flag);
}
EXPORT void Fenlario_RegisterLoggingCallback(void (*cb)(const char *)) { loggingCb = cb; }
EXPORT int32_t Fenlario_EnableDevLog(uint16_t id, bool enable)
{
    Dev *d = find(id);
    if (!d) return DEVICE_UNKNOWN;
    d->devLog = enable;
    return OK;
}
EXPORT bool Fenlario_IsDevLogEnabled(uint16_t id) { Dev *d = find(id); return d && d->devLog; }
EXPORT void Fenlario_RegisterDevLogCallback(void (*cb)(uint16_t, const char *)) { devLogCb = cb; }

/* ---- product registration and links ---- */
EXPORT int32_t Fenlario_ProductRegistration(uint16_t id, const Registration *r)
{
    Dev *d = find(id);
    if (!d) return DEVICE_UNKNOWN;
    if (!r || !r->Email || !*r->Email) return PARAMETER_FAIL;
    snprintf(d->registration, sizeof d->registration, "%s;%s;%s;%s;%s;%s;%s;%s;%d", r->FirstName ? r->FirstName : "",
             r->LastName ? r->LastName : "", r->Email, r->Country ? r->Country : "", r->AppVersion ? r->AppVersion : "",
             r->OsName ? r->OsName : "", r->OsVersion ? r->OsVersion : "", r->Locale ? r->Locale : "", r->Consent);
    return OK;
}
static void url_encode(char *dst, size_t n, const char *src)
{
    size_t o = 0;
    for (; *src && o + 4 < n; src++) {
        unsigned char c = (unsigned char)*src;
        if ((c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || (c >= '0' && c <= '9') || strchr("-._~", c))
            dst[o++] = c;
        else
            o += snprintf(dst + o, n - o, "%%%02X", c);
    }
    dst[o] = 0;
}
static char *nps_url(Dev *d, const char *app, const char *version)
{
    if (!app || !*app || !version || !*version) return NULL;
    char a[128], v[64], url[512];
    url_encode(a, sizeof a, app);
    url_encode(v, sizeof v, version);
    int o = snprintf(url, sizeof url, "%s/nps?app=%s&appVersion=%s", haveCloud && *cloudCaps ? cloudCaps : "https://survey.invalid", a, v);
    if (d) snprintf(url + o, sizeof url - o, "&product=%04x&firmware=%s", d->pid, d->fw);
    return strdup(url);
}
EXPORT char *Fenlario_GetNpsUrlForApplication(const char *app, const char *version) { return nps_url(NULL, app, version); }
EXPORT char *Fenlario_GetNpsUrl(uint16_t id, const char *app, const char *version)
{
    Dev *d = find(id);
    return d ? nps_url(d, app, version) : NULL;
}

/* ---- camera ---- */
static const PanTiltLimits panLimits = { -100, 100, 1 }, tiltLimits = { -50, 50, 1 };
static const ZoomLimits zoomLimits = { 100, 500, 10 };
static bool in_range(int32_t v, int32_t lo, int32_t hi) { return v >= lo && v <= hi; }
EXPORT int32_t Fenlario_GetPanTilt(uint16_t id, int32_t *pan, int32_t *tilt)
{
    CAMERA_OR_RETURN(d, id);
    *pan = d->ptz.pan; *tilt = d->ptz.tilt;
    return OK;
}
EXPORT int32_t Fenlario_SetPanTilt(uint16_t id, int32_t pan, int32_t tilt)
{
    CAMERA_OR_RETURN(d, id);
    if (!in_range(pan, panLimits.Min, panLimits.Max) || !in_range(tilt, tiltLimits.Min, tiltLimits.Max)) return PARAMETER_FAIL;
    d->ptz.pan = pan; d->ptz.tilt = tilt;
    return OK;
}
EXPORT int32_t Fenlario_GetPanTiltLimits(uint16_t id, PanTiltLimits *pan, PanTiltLimits *tilt)
{
    CAMERA_OR_RETURN(d, id);
    (void)d;
    if (!pan || !tilt) return PARAMETER_FAIL;
    *pan = panLimits; *tilt = tiltLimits;
    return OK;
}
EXPORT int32_t Fenlario_SetZoom(uint16_t id, uint16_t zoom)
{
    CAMERA_OR_RETURN(d, id);
    if (zoom < zoomLimits.Min || zoom > zoomLimits.Max) return PARAMETER_FAIL;
    d->ptz.zoom = zoom;
    return OK;
}
EXPORT int32_t Fenlario_GetZoom(uint16_t id, uint16_t *zoom)
{
    CAMERA_OR_RETURN(d, id);
    *zoom = d->ptz.zoom;
    return OK;
}
EXPORT int32_t Fenlario_GetZoomLimits(uint16_t id, ZoomLimits *limits)
{
    CAMERA_OR_RETURN(d, id);
    (void)d;
    if (!limits) return PARAMETER_FAIL;
    *limits = zoomLimits;
    return OK;
}
EXPORT int32_t Fenlario_StorePTZPreset(uint16_t id, int32_t slot)
{
    CAMERA_OR_RETURN(d, id);
    if (slot != 0) return PARAMETER_FAIL;
    d->ptzPreset = d->ptz;
    return OK;
}
EXPORT int32_t Fenlario_ApplyPTZPreset(uint16_t id, int32_t slot)
{
    CAMERA_OR_RETURN(d, id);
    if (slot != 0) return PARAMETER_FAIL;
    d->ptz = d->ptzPreset;
    return OK;
}
EXPORT int32_t Fenlario_ResetPanTiltZoom(uint16_t id)
{
    CAMERA_OR_RETURN(d, id);
    d->ptz = (Ptz){ 0, 0, zoomLimits.Min };
    return OK;
}
#define LEVEL(name, field) \
    EXPORT int32_t Fenlario_Set##name##Level(uint16_t id, int32_t v) \
    { \
        CAMERA_OR_RETURN(d, id); \
        if (!in_range(v, 0, 100)) return PARAMETER_FAIL; \
        d->color.field = v; \
        return OK; \
    } \
    EXPORT int32_t Fenlario_Get##name##Level(uint16_t id, int32_t *v) \
    { \
        CAMERA_OR_RETURN(d, id); \
        *v = d->color.field; \
        return OK; \
    }
LEVEL(Contrast, contrast)
LEVEL(Sharpness, sharpness)
LEVEL(Brightness, brightness)
LEVEL(Saturation, saturation)
EXPORT int32_t Fenlario_SetWhiteBalance(uint16_t id, int32_t wb, int32_t autoWb)
{
    CAMERA_OR_RETURN(d, id);
    if (!in_range(wb, 2800, 6500) || !in_range(autoWb, 0, 1)) return PARAMETER_FAIL;
    d->color.wb = wb; d->color.wbAuto = autoWb;
    return OK;
}
EXPORT int32_t Fenlario_GetWhiteBalance(uint16_t id, int32_t *wb, int32_t *autoWb)
{
    CAMERA_OR_RETURN(d, id);
    *wb = d->color.wb; *autoWb = d->color.wbAuto;
    return OK;
}
EXPORT int32_t Fenlario_StoreColorControlPreset(uint16_t id, int32_t slot)
{
    CAMERA_OR_RETURN(d, id);
    if (slot != 0) return PARAMETER_FAIL;
    d->colorPreset = d->color;
    return OK;
}
EXPORT int32_t Fenlario_ApplyColorControlPreset(uint16_t id, int32_t slot)
{
    CAMERA_OR_RETURN(d, id);
    if (slot != 0) return PARAMETER_FAIL;
    d->color = d->colorPreset;
    return OK;
}
EXPORT int32_t Fenlario_ResetImageQualityControls(uint16_t id)
{
    CAMERA_OR_RETURN(d, id);
    d->color = colorDefaults;
    return OK;
}
EXPORT int32_t Fenlario_SetVideoMode(uint16_t id, int32_t mode)
{
    CAMERA_OR_RETURN(d, id);
    if (!in_range(mode, 0, 2)) return PARAMETER_FAIL;
    d->videoMode = mode;
    return OK;
}
EXPORT int32_t Fenlario_GetVideoMode(uint16_t id, int32_t *mode)
{
    CAMERA_OR_RETURN(d, id);
    *mode = d->videoMode;
    return OK;
}
EXPORT int32_t Fenlario_NextIntelligentZoomMode(uint16_t id)
{
    CAMERA_OR_RETURN(d, id);
    d->videoMode = (d->videoMode + 1) % 3;
    return OK;
}
EXPORT int32_t Fenlario_SetIntelligentZoomLatency(uint16_t id, int32_t latency)
{
    CAMERA_OR_RETURN(d, id);
    if (latency < 0) return PARAMETER_FAIL;
    d->zoomLatency = latency;
    return OK;
}
EXPORT int32_t Fenlario_GetIntelligentZoomLatency(uint16_t id, int32_t *latency)
{
    CAMERA_OR_RETURN(d, id);
    *latency = d->zoomLatency;
    return OK;
}
EXPORT int32_t Fenlario_SetPictureInPicture(uint16_t id, int32_t enable)
{
    CAMERA_OR_RETURN(d, id);
    d->pip = enable != 0;
    return OK;
}
EXPORT int32_t Fenlario_GetPictureInPicture(uint16_t id, int32_t *enable)
{
    CAMERA_OR_RETURN(d, id);
    *enable = d->pip;
    return OK;
}
EXPORT int32_t Fenlario_SetWhiteboardPosition(uint16_t id, uint8_t number, const Whiteboard *w)
{
    CAMERA_OR_RETURN(d, id);
    if (number >= 4 || !w) return PARAMETER_FAIL;
    d->whiteboard[number] = *w;
    return OK;
}
EXPORT int32_t Fenlario_GetWhiteboardPosition(uint16_t id, uint8_t number, Whiteboard *w)
{
    CAMERA_OR_RETURN(d, id);
    if (number >= 4 || !w) return PARAMETER_FAIL;
    *w = d->whiteboard[number];
    return OK;
}
EXPORT int32_t Fenlario_IsCameraStreaming(uint16_t id, int32_t *active)
{
    CAMERA_OR_RETURN(d, id);
    *active = d->streamVideo;
    return OK;
}
EXPORT int32_t Fenlario_IsVideoDeviceStreaming(uint16_t id, int32_t *video, int32_t *audio)
{
    CAMERA_OR_RETURN(d, id);
    *video = d->streamVideo; *audio = d->streamAudio;
    return OK;
}
EXPORT void Fenlario_RegisterCameraStatusCallback(void (*cb)(uint16_t, bool)) { cameraCb = cb; }

/* ---- meeting-room sensors ---- */
EXPORT int32_t Fenlario_SetRoomCapacity(uint16_t id, int16_t capacity)
{
    CAMERA_OR_RETURN(d, id);
    if (capacity < 0) return PARAMETER_FAIL;
    d->roomCapacity = capacity;
    return OK;
}
EXPORT int32_t Fenlario_GetRoomCapacity(uint16_t id, int16_t *capacity)
{
    CAMERA_OR_RETURN(d, id);
    *capacity = d->roomCapacity;
    return OK;
}
EXPORT int32_t Fenlario_SetRoomCapacityNotificationEnabled(uint16_t id, int32_t enable)
{
    CAMERA_OR_RETURN(d, id);
    d->capacityNotification = enable != 0;
    return OK;
}
EXPORT int32_t Fenlario_GetRoomCapacityNotificationEnabled(uint16_t id, int32_t *enable)
{
    CAMERA_OR_RETURN(d, id);
    *enable = d->capacityNotification;
    return OK;
}
EXPORT int32_t Fenlario_GetPeopleCount(uint16_t id, int16_t *people)
{
    CAMERA_OR_RETURN(d, id);
    *people = d->peopleCount;
    return OK;
}
EXPORT int32_t Fenlario_GetPeopleCountSettings(uint16_t id, int32_t *enabled, int16_t *interval)
{
    CAMERA_OR_RETURN(d, id);
    *enabled = d->peopleEnabled; *interval = d->peopleInterval;
    return OK;
}
EXPORT int32_t Fenlario_SetPeopleCountSettings(uint16_t id, int32_t enabled, int16_t interval)
{
    CAMERA_OR_RETURN(d, id);
    if (enabled && interval <= 0) return PARAMETER_FAIL;
    d->peopleEnabled = enabled != 0; d->peopleInterval = interval;
    return OK;
}
EXPORT int32_t Fenlario_SetNotificationStyle(uint16_t id, int32_t style)
{
    CAMERA_OR_RETURN(d, id);
    if (!in_range(style, 0, 2)) return PARAMETER_FAIL;
    d->notificationStyle = style;
    return OK;
}
EXPORT int32_t Fenlario_GetNotificationStyle(uint16_t id, int32_t *style)
{
    CAMERA_OR_RETURN(d, id);
    *style = d->notificationStyle;
    return OK;
}
EXPORT int32_t Fenlario_SetNotificationUsage(uint16_t id, int32_t usage)
{
    CAMERA_OR_RETURN(d, id);
    if (!in_range(usage, 0, 2)) return PARAMETER_FAIL;
    d->notificationUsage = usage;
    return OK;
}
EXPORT int32_t Fenlario_GetNotificationUsage(uint16_t id, int32_t *usage)
{
    CAMERA_OR_RETURN(d, id);
    *usage = d->notificationUsage;
    return OK;
}
EXPORT int32_t Fenlario_GetSensorRegions(uint16_t id, SensorRegions *r)
{
    CAMERA_OR_RETURN(d, id);
    (void)d;
    *r = (SensorRegions){ 0, 100, 100, 250, 250, 400 };
    return OK;
}

/* ---- DECT ---- */
EXPORT int32_t Fenlario_SetDectPairKey(uint16_t id, uint32_t key)
{
    HEADSET_OR_RETURN(d, id);
    if (key > 99999999u) return PARAMETER_FAIL;
    d->dectKey = key;
    return OK;
}
EXPORT int32_t Fenlario_GetDectPairKey(uint16_t id, uint32_t *key)
{
    HEADSET_OR_RETURN(d, id);
    *key = d->dectKey;
    return OK;
}
EXPORT void Fenlario_RegisterDectInfoHandler(void (*cb)(uint16_t, void *)) { dectCb = cb; }
EXPORT void Fenlario_FreeDectInfoStr(DectInfo *info) { block_free(info); }
static void report_dect(uint16_t id, int32_t type, uint32_t seed)
{
    if (!dectCb) return;
    DectInfo *info = block_new(sizeof *info);
    info->Type = type;
    if (type == 0) info->U.Density = (DectDensity){ (uint16_t)(600 + seed), 72, 12, 3 };
    else info->U.Errors = (DectErrors){ 1, 2, 0, 1, 0, 0, 4 };
    info->RawLen = 8;
    for (int i = 0; i < 8; i++) info->Raw[i] = (uint8_t)(seed >> (i % 4 * 8));
    dectCb(id, info);
}
EXPORT int32_t Fenlario_DectPair(uint16_t id, int32_t headset)
{
    HEADSET_OR_RETURN(d, id);
    if (!in_range(headset, 0, 1)) return PARAMETER_FAIL;
    report_dect(id, 0, d->dectKey % 100);
    return OK;
}
EXPORT int32_t Fenlario_DectPairSecure(uint16_t id)
{
    HEADSET_OR_RETURN(d, id);
    report_dect(id, 1, d->dectKey);
    return OK;
}

/* ---- earbuds, hear-through, link quality ---- */
EXPORT bool Fenlario_IsLeftEarbudStatusSupported(uint16_t id) { return is_headset(id); }
EXPORT bool Fenlario_GetLeftEarbudStatus(uint16_t id) { Dev *d = find(id); return d && d->leftEarbud; }
EXPORT int32_t Fenlario_RegisterLeftEarbudStatus(uint16_t id, void (*cb)(uint16_t, bool))
{
    HEADSET_OR_RETURN(d, id);
    d->earbudCb = cb;
    return OK;
}
EXPORT int32_t Fenlario_SetLinkQualityStatusListener(uint16_t id, void (*cb)(uint16_t, int32_t))
{
    HEADSET_OR_RETURN(d, id);
    d->linkCb = cb;
    return OK;
}
EXPORT int32_t Fenlario_RegisterHearThroughSettingChangeHandler(void (*cb)(uint16_t, bool))
{
    hearThroughCb = cb;
    return OK;
}

/* ---- the person at the device ---- */
EXPORT bool StandIn_Plug(uint16_t id, bool in)
{
    for (int i = 0; i < 2; i++) {
        Dev *d = &devs[i];
        if (d->id != id || d->attached == in) continue;
        d->attached = in;
        if (in) report_attached(d);
        else {
            log_line("device %u removed", id);
            if (removedCb) removedCb(id);
        }
        return true;
    }
    return false;
}
EXPORT void StandIn_TranslatedInput(uint16_t id, int32_t button, bool value)
{
    if (find(id) && translatedCb) translatedCb(id, button, value);
}
EXPORT void StandIn_RawInput(uint16_t id, uint16_t page, uint16_t usage, bool value)
{
    if (find(id) && rawCb) rawCb(id, page, usage, value);
}
EXPORT void StandIn_Busylight(uint16_t id, bool on)
{
    Dev *d = find(id);
    if (!d || d->kind != HEADSET) return;
    d->busylight = on;
    if (busylightCb) busylightCb(id, on);
}
EXPORT void StandIn_Battery(uint16_t id, uint8_t level, bool charging)
{
    Dev *d = find(id);
    if (!d || d->kind != HEADSET) return;
    d->battery = level; d->charging = charging;
    if (batteryCb) batteryCb(id, battery_of(d));
}
EXPORT bool StandIn_PressButton(uint16_t id, uint16_t button, uint16_t action)
{
    Dev *d = find(id);
    if (!d || d->kind != HEADSET || button < 1 || button > NBUTTONS || !action || action >= 32 || !(d->takenActions[button - 1] & 1u << action)) return false;
    if (gnpCb) gnpCb(id, buttons_block(button - 1, action));
    return true;
}
EXPORT bool StandIn_PressRemoteMmi(uint16_t id, int32_t type, int32_t action)
{
    Dev *d = find(id);
    int i = mmi_index(type);
    if (!d || d->kind != HEADSET || i < 0 || !d->mmiFocus[i] || !(d->mmiMask[i] & action)) return false;
    if (mmiCb) mmiCb(id, type, action);
    return true;
}
EXPORT void StandIn_DeviceLog(uint16_t id, const char *line)
{
    Dev *d = find(id);
    if (d && d->devLog && devLogCb) devLogCb(id, line);
}
EXPORT void StandIn_CameraStreaming(uint16_t id, bool video, bool audio)
{
    Dev *d = find(id);
    if (!d || d->kind != CAMERA) return;
    d->streamVideo = video; d->streamAudio = audio;
    if (cameraCb) cameraCb(id, video);
}
EXPORT void StandIn_PeopleCount(uint16_t id, int16_t people)
{
    Dev *d = find(id);
    if (d && d->kind == CAMERA) d->peopleCount = people;
}
EXPORT void StandIn_LeftEarbud(uint16_t id, bool in)
{
    Dev *d = find(id);
    if (!d || d->kind != HEADSET) return;
    d->leftEarbud = in;
    if (d->earbudCb) d->earbudCb(id, in);
}
EXPORT void StandIn_HearThrough(uint16_t id, bool enabled)
{
    if (is_headset(id) && hearThroughCb) hearThroughCb(id, enabled);
}
EXPORT bool StandIn_LinkQuality(uint16_t id, int32_t quality)
{
    Dev *d = find(id);
    if (!d || !d->linkCb) return false;
    d->linkCb(id, quality);
    return true;
}

/* What the device received, as text, for tests and the example to read. */
EXPORT const char *StandIn_Inspect(uint16_t id, const char *what)
{
    static __thread char text[2048];
    Dev *d = find(id);
    text[0] = 0;
    if (strcmp(what, "appid") == 0) copy_text(text, sizeof text, appId);
    else if (strcmp(what, "config") == 0)
        snprintf(text, sizeof text, "catalogue=%d;zip=%s;delay=%u;refreshAtConnect=%d;refreshAtStartup=%d;scope=%d;fetch=%d;"
                 "cloud=%d;block=%d;capabilities=%s;firmware=%s;proxy=%s", haveCatalogue, catalogueZip, catalogue.Delay,
                 catalogue.RefreshAtConnect, catalogue.RefreshAtStartup, catalogue.Scope, catalogue.Fetch, haveCloud,
                 cloud.Block, cloudCaps, cloudFw, cloudProxy);
    else if (strcmp(what, "client") == 0)
        snprintf(text, sizeof text, "%s;%s;connected=%d;ready=%d", clientGuid, clientName, clientConnected, clientReady);
    else if (!d) return text;
    else if (strcmp(what, "call") == 0)
        snprintf(text, sizeof text, "offHook=%d;ringer=%d;mute=%d;hold=%d;online=%d", d->offHook, d->ringer, d->mute, d->hold, d->online);
    else if (strcmp(what, "events") == 0) snprintf(text, sizeof text, "%d", d->subscribedEvents);
    else if (strcmp(what, "registration") == 0) copy_text(text, sizeof text, d->registration);
    else if (strcmp(what, "commands") == 0)
        snprintf(text, sizeof text, "hid=%d;ringtones=%d;reboots=%d;noHangupTone=%d", d->hidCommands, d->ringtonesPlayed,
                 d->rebootCount, d->noHangupTone);
    else if (strcmp(what, "mmi") == 0)
        snprintf(text, sizeof text, "%u,%u,%u,%d", d->mmiOutput[0].Red, d->mmiOutput[0].Green, d->mmiOutput[0].Blue, d->mmiOutput[0].Sequence);
    return text;
}
