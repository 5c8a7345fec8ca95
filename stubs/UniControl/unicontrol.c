/*
 * Stand-in for the UniControl camera driver and the cameras it drives.
 *
 * This machine has neither the driver nor the cameras, so this small library plays both:
 * it implements exactly the functions that src/NativeMethods.cs declares, keeps each camera's
 * state (registers, features, format, pins, trigger, serial IO, profiles, ...) and computes
 * the frames it delivers. It is not the real driver and talks to no hardware.
 *
 * The cameras are read from cameras.txt beside this library, or from the file named by the
 * environment variable UNICONTROL_CAMERAS.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define E_NOT_INIT      0x88000001
#define E_NOT_FOUND     0x88000002
#define E_BUSY          0x88000003
#define E_NOT_OPEN      0x88000004
#define E_PARAM         0x88000005
#define E_READ_ONLY     0x88000006
#define E_TIMEOUT       0x88000007
#define E_FILE          0x88000008
#define E_NOT_SUPPORTED 0x88000012
#define E_NO_FEATURE    0x88000013
#define E_NO_STATE      0x88000014

enum { EV_NODELIST, EV_BUSRESET, EV_READY, EV_START, EV_DROPPED, EV_ERROR };
enum { ST_OFF = 1, ST_ON = 2, ST_ONEPUSH = 4, ST_AUTO = 8 }; /* 1 << enUniFeatureState */
enum { OUT_MONO8, OUT_BGR24, OUT_NATIVE };
enum { C_MONO8 = 0, C_YUV411, C_YUV422, C_YUV444, C_RGB8, C_MONO16, C_RAW8 = 9 };

#define MAX_CAMERAS 16
#define MAX_NOTIFY 16
#define MAX_REGS 128
#define QUEUE 4
#define PINS 4
#define PROFILES 3
#define LUTS 2
#define LUT_ENTRIES 256
#define F_LUT 784
#define NFEAT 15 /* features 0 .. 13 and the LUT */

typedef void (*uni_callback)(uint32_t type, uint32_t cam, void *context);
typedef struct { uint32_t mask, reserved; uni_callback callback; void *context; } Notification;

typedef struct { uint32_t id, min, max, def, states, colour_only; } FeatureDef;
static const FeatureDef FEATURES[NFEAT] = {
    {0, 0, 1023, 16, ST_ON, 0},                       /* Brightness */
    {1, 0, 1023, 512, ST_OFF | ST_ON | ST_AUTO, 0},   /* AutoExposure */
    {2, 0, 7, 0, ST_OFF | ST_ON, 0},                  /* Sharpness */
    {3, 0, 0, 0, 0, 0},                               /* WhiteBalance: absent */
    {4, 0, 255, 128, ST_OFF | ST_ON, 1},              /* Hue */
    {5, 0, 511, 256, ST_OFF | ST_ON, 1},              /* Saturation */
    {6, 0, 1, 0, ST_OFF | ST_ON, 0},                  /* Gamma */
    {7, 1, 4095, 100, ST_ON | ST_AUTO | ST_ONEPUSH, 0}, /* Shutter */
    {8, 0, 680, 0, ST_ON | ST_AUTO, 0},               /* Gain */
    {9, 0, 0, 0, 0, 0}, {10, 0, 0, 0, 0, 0}, {11, 0, 0, 0, 0, 0}, /* Iris, Focus, Temperature */
    {12, 0, 0, 0, ST_OFF | ST_ON, 0},                 /* Trigger */
    {13, 0, 4095, 0, ST_OFF | ST_ON, 0},              /* TriggerDelay */
    {F_LUT, 0, LUTS - 1, 0, ST_OFF | ST_ON, 0},       /* Lut: value selects the LUT */
};

/* What a profile, a parameter update and a disconnect keep. */
typedef struct {
    uint32_t fval[NFEAT], fstate[NFEAT];
    uint32_t format, mode, rate, width, height, code, test_image;
    uint32_t in_mode[PINS], in_pol[PINS], out_mode[PINS], out_pol[PINS], out_state[PINS];
    uint32_t trig_mode, trig_invert;
    uint32_t sio_baud, sio_char, sio_parity, sio_stop, sio_mode;
    uint32_t aoi_state; int aoi_left, aoi_top, aoi_width, aoi_height;
    int32_t bitrate;
} Settings;

typedef struct {
    uint32_t serial, card, iface, colour, interlaced, width, height, bayer;
    char model[64];
    int open, readonly, readonly_next, connected, in_update;
    Settings s, pending, at_disconnect, profiles[PROFILES + 1];
    int saved[PROFILES + 1];
    uint32_t default_profile;
    uint32_t reg_addr[MAX_REGS], reg_val[MAX_REGS]; int nregs;
    uint8_t lut[LUTS][LUT_ENTRIES]; int lut_loaded[LUTS];
    uint8_t *shading; uint32_t shading_size;
    uint32_t ip_mode, ip_addr, ip_mask, ip_gateway;
    /* streaming */
    int streaming, stop_thread, thread_running; int64_t shots_left; /* -1: endless */
    pthread_t thread; pthread_cond_t cond;
    uint32_t queue[QUEUE]; int qlen; uint32_t frame_no;
} Camera;

static pthread_mutex_t g_lock = PTHREAD_MUTEX_INITIALIZER;
static int g_init;
static Camera g_cams[MAX_CAMERAS];
static int g_ncams;
static Notification *g_notify[MAX_NOTIFY];
static uint32_t g_list_all, g_detect_external;

/* ---------- notifications: copied under the lock, called without it ---------- */
static void notify(uint32_t type, uint32_t cam)
{
    Notification copy[MAX_NOTIFY]; int n = 0;
    pthread_mutex_lock(&g_lock);
    for (int i = 0; i < MAX_NOTIFY; i++)
        if (g_notify[i] && (g_notify[i]->mask & (1u << type))) copy[n++] = *g_notify[i];
    pthread_mutex_unlock(&g_lock);
    for (int i = 0; i < n; i++) copy[i].callback(type, cam, copy[i].context);
}

/* ---------- camera list ---------- */
static const char *camera_file(char *path, size_t size)
{
    const char *env = getenv("UNICONTROL_CAMERAS");
    if (env && *env) return env;
    Dl_info info;
    if (dladdr((void *)camera_file, &info) && info.dli_fname) {
        snprintf(path, size, "%s", info.dli_fname);
        char *slash = strrchr(path, '/');
        if (slash) { strcpy(slash + 1, "cameras.txt"); return path; }
    }
    return "cameras.txt";
}

static uint32_t bits_per_pixel(uint32_t code)
{
    switch (code) {
    case C_YUV411: return 12;
    case C_YUV422: case C_MONO16: return 16;
    case C_YUV444: case C_RGB8: return 24;
    default: return 8;
    }
}

static void factory_settings(Camera *c, Settings *s)
{
    memset(s, 0, sizeof *s);
    for (int i = 0; i < NFEAT; i++) {
        s->fval[i] = FEATURES[i].def;
        s->fstate[i] = (FEATURES[i].states & ST_ON) && i != 12 && FEATURES[i].id != F_LUT ? 1 : 0;
    }
    s->format = 7; s->mode = 0; s->rate = 4; s->width = c->width; s->height = c->height;
    s->code = c->colour ? C_RAW8 : C_MONO8;
    s->sio_baud = 5; s->sio_char = 8; s->sio_parity = 0; s->sio_stop = 0; s->sio_mode = 0;
    s->aoi_width = (int)c->width; s->aoi_height = (int)c->height;
    s->bitrate = -1;
}

static int load_cameras(void)
{
    char path[4096];
    FILE *f = fopen(camera_file(path, sizeof path), "r");
    if (!f) return E_FILE;
    char line[256];
    g_ncams = 0;
    while (fgets(line, sizeof line, f) && g_ncams < MAX_CAMERAS) {
        Camera *c = &g_cams[g_ncams];
        int used = 0;
        memset(c, 0, sizeof *c);
        if (line[0] == '#' || sscanf(line, "%u %u %u %u %u %u %u %u %n", &c->serial, &c->card, &c->iface,
                   &c->colour, &c->interlaced, &c->width, &c->height, &c->bayer, &used) < 8) continue;
        snprintf(c->model, sizeof c->model, "%s", line + used);
        c->model[strcspn(c->model, "\r\n")] = 0;
        c->connected = 1;
        factory_settings(c, &c->s);
        c->profiles[0] = c->s; c->saved[0] = 1;
        pthread_cond_init(&c->cond, NULL);
        g_ncams++;
    }
    fclose(f);
    return 0;
}

static Camera *find(uint32_t serial)
{
    for (int i = 0; i < g_ncams; i++)
        if (g_cams[i].serial == serial && g_cams[i].connected) return &g_cams[i];
    return NULL;
}

/* Looks up an open camera under the lock; write refuses a read-only one. */
static int get_open(uint32_t serial, Camera **out, int write)
{
    if (!g_init) return E_NOT_INIT;
    Camera *c = find(serial);
    if (!c) return E_NOT_FOUND;
    if (!c->open) return E_NOT_OPEN;
    if (write && c->readonly) return E_READ_ONLY;
    *out = c;
    return 0;
}

/* Settings that setters write: held in pending between ParamUpdate_Begin and _Apply. */
static Settings *W(Camera *c) { return c->in_update ? &c->pending : &c->s; }

#define LOCKED_OPEN(serial, cam, write)                                     \
    Camera *cam; int rc_;                                                   \
    pthread_mutex_lock(&g_lock);                                            \
    if ((rc_ = get_open(serial, &cam, write)) != 0) { pthread_mutex_unlock(&g_lock); return rc_; }
#define RETURN_UNLOCK(v) do { int v_ = (v); pthread_mutex_unlock(&g_lock); return v_; } while (0)

/* ---------- frames ---------- */
static uint8_t clamp(int v) { return (uint8_t)(v < 0 ? 0 : v > 255 ? 255 : v); }

/* The scene, or test pattern n: eight colour bars that move one place per pattern number. */
static void scene(const Camera *c, const Settings *s, uint32_t n, uint32_t x, uint32_t y, int rgb[3])
{
    if (s->test_image) {
        uint32_t bar = (x * 8 / s->width + s->test_image - 1) & 7;
        rgb[0] = bar & 4 ? 200 : 40; rgb[1] = bar & 2 ? 160 : 20; rgb[2] = bar & 1 ? 120 : 60;
    } else {
        rgb[0] = (x + n) & 255; rgb[1] = (y + 2 * n) & 255; rgb[2] = (x + y) & 255;
    }
    if (!c->colour) rgb[0] = rgb[1] = rgb[2] = (rgb[0] + 2 * rgb[1] + rgb[2]) / 4;
}

static int luminance(const int rgb[3]) { return (rgb[0] + 2 * rgb[1] + rgb[2]) / 4; }

/* Complementary sample at (x, y): cell letters per pattern, first row then second row. */
static int cygm_sample(uint32_t bayer, uint32_t x, uint32_t y, const int rgb[3])
{
    static const char *orders[] = {"CYGM", "CYGM", "GMCY", "YCMG", "MGYC"};
    switch (orders[bayer < 5 ? bayer : 0][(y & 1) * 2 + (x & 1)]) {
    case 'C': return (rgb[1] + rgb[2]) / 2;
    case 'Y': return (rgb[0] + rgb[1]) / 2;
    case 'M': return (rgb[0] + rgb[2]) / 2;
    default: return rgb[1];
    }
}

static uint32_t frame_bytes(const Settings *s, int kind)
{
    if (kind == OUT_MONO8) return ((s->width + 3) & ~3u) * s->height;
    if (kind == OUT_BGR24) return ((s->width * 3 + 3) & ~3u) * s->height;
    return s->width * s->height * bits_per_pixel(s->code) / 8;
}

static void encode(const Camera *c, uint32_t n, int kind, uint8_t *out)
{
    const Settings *s = &c->s;
    uint32_t w = s->width, h = s->height, code = kind == OUT_NATIVE ? s->code : 0;
    uint32_t stride = kind == OUT_MONO8 ? (w + 3) & ~3u : kind == OUT_BGR24 ? (w * 3 + 3) & ~3u
                                                                          : w * bits_per_pixel(code) / 8;
    int rgb[3];
    for (uint32_t y = 0; y < h; y++) {
        /* interlaced cameras deliver their native lines in field order: even lines, then odd */
        uint32_t row = kind == OUT_NATIVE && c->interlaced ? (y & 1 ? (h + 1) / 2 + y / 2 : y / 2) : y;
        uint8_t *p = out + (size_t)row * stride;
        for (uint32_t x = 0; x < w; x++) {
            scene(c, s, n, x, y, rgb);
            int Y = (77 * rgb[0] + 150 * rgb[1] + 29 * rgb[2]) >> 8;
            int U = clamp(((-43 * rgb[0] - 85 * rgb[1] + 128 * rgb[2]) >> 8) + 128);
            int V = clamp(((128 * rgb[0] - 107 * rgb[1] - 21 * rgb[2]) >> 8) + 128);
            if (kind == OUT_BGR24) { p[3 * x] = rgb[2]; p[3 * x + 1] = rgb[1]; p[3 * x + 2] = rgb[0]; continue; }
            switch (code) {
            case C_MONO8: p[x] = luminance(rgb); break;
            case C_MONO16: p[2 * x] = 0; p[2 * x + 1] = luminance(rgb); break;
            case C_RGB8: p[3 * x] = rgb[0]; p[3 * x + 1] = rgb[1]; p[3 * x + 2] = rgb[2]; break;
            case C_YUV444: p[3 * x] = U; p[3 * x + 1] = Y; p[3 * x + 2] = V; break;
            case C_YUV422: /* U Y0 V Y1 */
                p[2 * x + 1] = Y;
                if (!(x & 1)) { p[2 * x] = U; p[2 * x + 2] = V; }
                break;
            case C_YUV411: { /* U Y0 Y1 V Y2 Y3 */
                uint8_t *g = p + (x / 4) * 6; static const int at[4] = {1, 2, 4, 5};
                g[at[x & 3]] = Y;
                if (!(x & 3)) { g[0] = U; g[3] = V; }
                break; }
            case C_RAW8: p[x] = cygm_sample(c->bayer, x, y, rgb); break;
            }
        }
    }
    /* an active LUT maps every 8-bit output value */
    uint32_t lut = s->fval[NFEAT - 1];
    if (s->fstate[NFEAT - 1] && c->lut_loaded[lut] && code != C_MONO16)
        for (uint32_t i = 0, size = stride * h; i < size; i++) out[i] = c->lut[lut][out[i]];
}

/* ---------- registers: stored, and mirrored from the state the Csr classes decode ---------- */
static int feature_index(uint32_t id)
{
    for (int i = 0; i < NFEAT; i++) if (FEATURES[i].id == id) return i;
    return -1;
}

static int present(const Camera *c, int i)
{
    return i >= 0 && FEATURES[i].states && (!FEATURES[i].colour_only || c->colour);
}

static int mirrored(const Camera *c, uint32_t addr, uint32_t *v)
{
    const Settings *s = &c->s;
    if (addr >= 0xF0F00800 && addr <= 0xF0F00834) {
        int i = (int)(addr - 0xF0F00800) / 4;
        if (i == 12) /* trigger: mode 16..19, value 20, polarity 24, on 25, present 31 */
            *v = (s->trig_mode & 0xF) << 16 | (s->trig_invert & 1) << 20 | s->trig_invert << 24 |
                 (s->fstate[12] ? 1u : 0) << 25 | 1u << 31;
        else if (!present(c, i)) *v = 0;
        else *v = (s->fval[i] & 0xFFF) | (s->fstate[i] == 3) << 24 | (s->fstate[i] != 0) << 25 |
                  (s->fstate[i] == 2) << 26 | 1u << 31;
        return 1;
    }
    if (addr >= 0xF0F00500 && addr <= 0xF0F00534 && addr != 0xF0F00530) {
        int i = (int)(addr - 0xF0F00500) / 4;
        uint32_t st = FEATURES[i].states;
        *v = !present(c, i) ? 0 : (FEATURES[i].max & 0xFFF) | (FEATURES[i].min & 0xFFF) << 12 |
             (st & ST_ON ? 1u : 0) << 24 | (st & ST_AUTO ? 1u : 0) << 25 | (st & ST_OFF ? 1u : 0) << 26 |
             1u << 27 | (st & ST_ONEPUSH ? 1u : 0) << 28 | 1u << 31;
        return 1;
    }
    switch (addr) {
    case 0xF0F00600: *v = s->rate << 29; return 1;
    case 0xF0F00604: *v = s->mode << 29; return 1;
    case 0xF0F00608: *v = s->format << 29; return 1;
    case 0xF0F00614: *v = (uint32_t)(c->streaming != 0) << 31; return 1;
    case 0xF0F02100: *v = s->sio_baud << 24 | s->sio_char << 16 | s->sio_parity << 14 | s->sio_stop << 12; return 1;
    case 0xF0F02104: *v = (s->sio_mode & 1u) << 31 | ((s->sio_mode >> 1) & 1u) << 30; return 1;
    }
    return 0;
}

int UCC_SetRegister(uint32_t serial, uint32_t addr, uint32_t value)
{
    LOCKED_OPEN(serial, c, 1);
    int i = addr >= 0xF0F00800 && addr <= 0xF0F00834 ? (int)(addr - 0xF0F00800) / 4 : -1;
    if (i >= 0 && i != 12 && present(c, i)) { /* a feature control register sets the feature */
        W(c)->fval[i] = value & 0xFFF;
        W(c)->fstate[i] = value >> 24 & 1 ? 3 : value >> 26 & 1 ? 2 : value >> 25 & 1 ? 1 : 0;
    }
    int k = 0;
    while (k < c->nregs && c->reg_addr[k] != addr) k++;
    if (k == MAX_REGS) RETURN_UNLOCK(E_PARAM);
    if (k == c->nregs) c->nregs++;
    c->reg_addr[k] = addr; c->reg_val[k] = value;
    RETURN_UNLOCK(0);
}

int UCC_GetRegister(uint32_t serial, uint32_t addr, uint32_t *value)
{
    LOCKED_OPEN(serial, c, 0);
    if (!value) RETURN_UNLOCK(E_PARAM);
    if (mirrored(c, addr, value)) RETURN_UNLOCK(0);
    *value = 0;
    for (int k = 0; k < c->nregs; k++) if (c->reg_addr[k] == addr) *value = c->reg_val[k];
    RETURN_UNLOCK(0);
}

/* ---------- driver ---------- */
int UCC_Init(void)
{
    pthread_mutex_lock(&g_lock);
    int rc = g_init ? 0 : load_cameras();
    if (rc == 0) g_init = 1;
    RETURN_UNLOCK(rc);
}

static void stop_stream(Camera *c, int drop)
{
    /* called with the lock held; the thread is joined without it */
    if (c->thread_running) {
        c->stop_thread = 1;
        pthread_cond_broadcast(&c->cond);
        pthread_t t = c->thread;
        c->thread_running = 0;
        pthread_mutex_unlock(&g_lock);
        pthread_join(t, NULL);
        pthread_mutex_lock(&g_lock);
    }
    c->streaming = 0;
    if (drop) c->qlen = 0;
}

int UCC_Release(void)
{
    pthread_mutex_lock(&g_lock);
    if (!g_init) RETURN_UNLOCK(E_NOT_INIT);
    for (int i = 0; i < g_ncams; i++) {
        stop_stream(&g_cams[i], 1);
        free(g_cams[i].shading);
        pthread_cond_destroy(&g_cams[i].cond);
    }
    g_ncams = 0; g_init = 0; g_list_all = g_detect_external = 0;
    memset(g_notify, 0, sizeof g_notify);
    RETURN_UNLOCK(0);
}

int UCC_RegisterNotification(Notification *n)
{
    pthread_mutex_lock(&g_lock);
    if (!g_init) RETURN_UNLOCK(E_NOT_INIT);
    if (!n || !n->callback) RETURN_UNLOCK(E_PARAM);
    for (int i = 0; i < MAX_NOTIFY; i++)
        if (!g_notify[i]) { g_notify[i] = n; RETURN_UNLOCK(0); }
    RETURN_UNLOCK(E_BUSY);
}

int UCC_UnregisterNotification(Notification *n)
{
    pthread_mutex_lock(&g_lock);
    for (int i = 0; i < MAX_NOTIFY; i++)
        if (g_notify[i] == n) { g_notify[i] = NULL; RETURN_UNLOCK(0); }
    RETURN_UNLOCK(E_PARAM);
}

int UCC_GetCameraInfo(uint32_t serial, uint32_t info, uint32_t *value)
{
    pthread_mutex_lock(&g_lock);
    if (!g_init) RETURN_UNLOCK(E_NOT_INIT);
    Camera *c = find(serial);
    if (!c) RETURN_UNLOCK(E_NOT_FOUND);
    if (!value) RETURN_UNLOCK(E_PARAM);
    switch (info) {
    case 3: *value = c->serial; break;
    case 20: *value = c->width; break;
    case 21: *value = c->height; break;
    case 23: *value = c->colour; break;
    case 24: *value = c->bayer; break;
    case 25: *value = c->interlaced; break;
    case 27: *value = c->iface; break;
    case 34: *value = (uint32_t)c->readonly; break;
    case 35: *value = c->ip_addr; break;
    case 40: *value = (uint32_t)c->open; break;
    case 41: *value = c->card; break;
    default: RETURN_UNLOCK(E_NOT_SUPPORTED);
    }
    RETURN_UNLOCK(0);
}

int UCC_GetCameraInfoString(uint32_t serial, uint32_t info, char *text, uint32_t size)
{
    pthread_mutex_lock(&g_lock);
    if (!g_init) RETURN_UNLOCK(E_NOT_INIT);
    Camera *c = find(serial);
    if (!c) RETURN_UNLOCK(E_NOT_FOUND);
    if (!text || size == 0) RETURN_UNLOCK(E_PARAM);
    if (info == 0) snprintf(text, size, "%s", c->model);
    else if (info == 1) snprintf(text, size, "LorbeVan");
    else RETURN_UNLOCK(E_NOT_SUPPORTED);
    RETURN_UNLOCK(0);
}

static int open_camera(uint32_t serial, int card, int speed)
{
    pthread_mutex_lock(&g_lock);
    if (!g_init) RETURN_UNLOCK(E_NOT_INIT);
    Camera *c = find(serial);
    if (!c || (card >= 0 && (uint32_t)card != c->card)) RETURN_UNLOCK(E_NOT_FOUND);
    if (speed < -1 || speed > 3) RETURN_UNLOCK(E_PARAM);
    if (c->open) RETURN_UNLOCK(E_BUSY);
    c->open = 1;
    c->readonly = c->readonly_next;
    pthread_mutex_unlock(&g_lock);
    notify(EV_NODELIST, serial);
    return 0;
}

int UCC_OpenCamera(uint32_t serial, int speed) { return open_camera(serial, -1, speed); }
int UCC_OpenCameraEx(uint32_t serial, int card, int speed) { return open_camera(serial, card, speed); }

static void close_camera(Camera *c)
{
    stop_stream(c, 1);
    c->open = 0; c->readonly = 0; c->in_update = 0;
}

int UCC_CloseCamera(uint32_t serial)
{
    LOCKED_OPEN(serial, c, 0);
    close_camera(c);
    RETURN_UNLOCK(0);
}

int UCC_CloseAllCameras(void)
{
    pthread_mutex_lock(&g_lock);
    if (!g_init) RETURN_UNLOCK(E_NOT_INIT);
    for (int i = 0; i < g_ncams; i++) close_camera(&g_cams[i]);
    RETURN_UNLOCK(0);
}

int UCC_DisconnectAllCameras(void)
{
    pthread_mutex_lock(&g_lock);
    if (!g_init) RETURN_UNLOCK(E_NOT_INIT);
    for (int i = 0; i < g_ncams; i++) {
        stop_stream(&g_cams[i], 1);
        g_cams[i].at_disconnect = g_cams[i].s;
        g_cams[i].connected = 0;
    }
    pthread_mutex_unlock(&g_lock);
    notify(EV_BUSRESET, 0);
    return 0;
}

int UCC_ReconnectAllCameras(uint32_t reload)
{
    pthread_mutex_lock(&g_lock);
    if (!g_init) RETURN_UNLOCK(E_NOT_INIT);
    for (int i = 0; i < g_ncams; i++) {
        Camera *c = &g_cams[i];
        if (c->connected) continue;
        c->s = reload ? c->at_disconnect : c->profiles[c->default_profile];
        c->connected = 1; c->in_update = 0;
    }
    pthread_mutex_unlock(&g_lock);
    notify(EV_BUSRESET, 0);
    return 0;
}

int UCC_IpConfiguration_Set(uint32_t serial, uint32_t mode, uint32_t ip, uint32_t mask, uint32_t gateway)
{
    pthread_mutex_lock(&g_lock);
    if (!g_init) RETURN_UNLOCK(E_NOT_INIT);
    Camera *c = find(serial);
    if (!c) RETURN_UNLOCK(E_NOT_FOUND);
    if (c->iface != 1) RETURN_UNLOCK(E_NOT_SUPPORTED);
    if (mode != 1 && mode != 2 && mode != 4) RETURN_UNLOCK(E_PARAM);
    c->ip_mode = mode; c->ip_addr = ip; c->ip_mask = mask; c->ip_gateway = gateway;
    RETURN_UNLOCK(0);
}

/* ---------- formats ---------- */
int UCC_PrepareFixedGrab(uint32_t serial, uint32_t format, uint32_t mode, uint32_t rate)
{
    static const uint32_t f0[7][3] = {{160, 120, C_YUV444}, {320, 240, C_YUV422}, {640, 480, C_YUV411},
        {640, 480, C_YUV422}, {640, 480, C_RGB8}, {640, 480, C_MONO8}, {640, 480, C_MONO16}};
    LOCKED_OPEN(serial, c, 1);
    if (c->streaming) RETURN_UNLOCK(E_BUSY);
    uint32_t w, h, code;
    if (format == 0 && mode < 7 && f0[mode][0] <= c->width && f0[mode][1] <= c->height) {
        w = f0[mode][0]; h = f0[mode][1]; code = f0[mode][2];
    } else if (format == 7 && mode < 2) {
        w = c->width; h = c->height; code = c->colour ? C_RAW8 : C_MONO8;
    } else RETURN_UNLOCK(E_NOT_SUPPORTED);
    if (rate > 7) RETURN_UNLOCK(E_NOT_SUPPORTED);
    Settings *s = W(c);
    s->format = format; s->mode = mode; s->rate = rate; s->width = w; s->height = h; s->code = code;
    RETURN_UNLOCK(0);
}

int UCC_GetCurrentImageFormat(uint32_t serial, uint32_t *w, uint32_t *h, uint32_t *code, uint32_t *bpp)
{
    LOCKED_OPEN(serial, c, 0);
    if (w) *w = c->s.width;
    if (h) *h = c->s.height;
    if (code) *code = c->s.code;
    if (bpp) *bpp = bits_per_pixel(c->s.code);
    RETURN_UNLOCK(0);
}

/* ---------- grabbing ---------- */
static uint32_t produce(Camera *c) { return ++c->frame_no; }

static int grab_sync(uint32_t serial, uint8_t *buf, int kind)
{
    LOCKED_OPEN(serial, c, 1);
    if (!buf) RETURN_UNLOCK(E_PARAM);
    if (c->streaming) RETURN_UNLOCK(E_BUSY);
    uint32_t n = produce(c);
    pthread_mutex_unlock(&g_lock);
    notify(EV_START, serial);
    pthread_mutex_lock(&g_lock);
    if (get_open(serial, &c, 0) == 0) encode(c, n, kind, buf);
    pthread_mutex_unlock(&g_lock);
    notify(EV_READY, serial);
    return 0;
}

int UCC_GrabBitmap8Image(uint32_t serial, uint8_t *buf, uint32_t timeout, void *sig)
{ (void)timeout; (void)sig; return grab_sync(serial, buf, OUT_MONO8); }
int UCC_GrabBitmap24Image(uint32_t serial, uint8_t *buf, uint32_t timeout, void *sig)
{ (void)timeout; (void)sig; return grab_sync(serial, buf, OUT_BGR24); }
int UCC_GrabImage(uint32_t serial, uint8_t *buf, uint32_t timeout, void *sig)
{ (void)timeout; (void)sig; return grab_sync(serial, buf, OUT_NATIVE); }

static void *stream_thread(void *arg)
{
    Camera *c = arg;
    uint32_t serial = c->serial;
    pthread_mutex_lock(&g_lock);
    while (!c->stop_thread && c->shots_left != 0) {
        /* one frame period at the current rate: 1.875 fps * 2^rate */
        struct timespec until;
        clock_gettime(CLOCK_REALTIME, &until);
        long ns = (long)(1e9 / (1.875 * (1 << c->s.rate)));
        until.tv_sec += ns / 1000000000L; until.tv_nsec += ns % 1000000000L;
        if (until.tv_nsec >= 1000000000L) { until.tv_sec++; until.tv_nsec -= 1000000000L; }
        while (!c->stop_thread && pthread_cond_timedwait(&c->cond, &g_lock, &until) != ETIMEDOUT) {}
        if (c->stop_thread) break;
        pthread_mutex_unlock(&g_lock);
        notify(EV_START, serial);
        pthread_mutex_lock(&g_lock);
        if (c->stop_thread) break;
        int dropped = c->qlen == QUEUE;
        if (dropped) { memmove(c->queue, c->queue + 1, (QUEUE - 1) * sizeof c->queue[0]); c->qlen--; }
        c->queue[c->qlen++] = produce(c);
        if (c->shots_left > 0) c->shots_left--;
        pthread_cond_broadcast(&c->cond);
        pthread_mutex_unlock(&g_lock);
        if (dropped) notify(EV_DROPPED, serial);
        notify(EV_READY, serial);
        pthread_mutex_lock(&g_lock);
    }
    if (!c->stop_thread) c->streaming = 0; /* a multi-shot that has delivered its frames */
    pthread_mutex_unlock(&g_lock);
    return NULL;
}

static int start_stream(uint32_t serial, int64_t shots)
{
    LOCKED_OPEN(serial, c, 1);
    if (c->streaming) RETURN_UNLOCK(E_BUSY);
    if (c->thread_running) stop_stream(c, 0); /* reap a finished multi-shot thread */
    c->streaming = 1; c->stop_thread = 0; c->shots_left = shots;
    if (pthread_create(&c->thread, NULL, stream_thread, c) != 0) { c->streaming = 0; RETURN_UNLOCK(E_BUSY); }
    c->thread_running = 1;
    RETURN_UNLOCK(0);
}

int UCC_GrabStart(uint32_t serial, uint32_t timeout) { (void)timeout; return start_stream(serial, -1); }

int UCC_MultiShotStart(uint32_t serial, uint32_t count)
{
    if (count == 0) return E_PARAM;
    return start_stream(serial, count);
}

int UCC_GrabStop(uint32_t serial, uint32_t option)
{
    if (option > 1) return E_PARAM;
    LOCKED_OPEN(serial, c, 0);
    stop_stream(c, (int)option);
    RETURN_UNLOCK(0);
}

int UCC_MultiShotStop(uint32_t serial)
{
    LOCKED_OPEN(serial, c, 0);
    stop_stream(c, 0);
    RETURN_UNLOCK(0);
}

/* Takes the oldest queued frame, waiting up to timeout ms; a time-out notifies frame error. */
static int get_frame(uint32_t serial, uint8_t *buf, int kind, uint32_t *count, uint32_t timeout,
                     uint32_t *code, uint32_t *bpp, uint32_t *bayer)
{
    LOCKED_OPEN(serial, c, 0);
    if (!buf) RETURN_UNLOCK(E_PARAM);
    struct timespec until;
    clock_gettime(CLOCK_REALTIME, &until);
    until.tv_sec += timeout / 1000; until.tv_nsec += (long)(timeout % 1000) * 1000000L;
    if (until.tv_nsec >= 1000000000L) { until.tv_sec++; until.tv_nsec -= 1000000000L; }
    while (c->qlen == 0 && c->open)
        if (pthread_cond_timedwait(&c->cond, &g_lock, &until) == ETIMEDOUT) break;
    if (c->qlen == 0) {
        pthread_mutex_unlock(&g_lock);
        notify(EV_ERROR, serial);
        return E_TIMEOUT;
    }
    uint32_t n = c->queue[0];
    memmove(c->queue, c->queue + 1, (size_t)(--c->qlen) * sizeof c->queue[0]);
    encode(c, n, kind, buf);
    if (count) *count = n;
    if (code) *code = c->s.code;
    if (bpp) *bpp = bits_per_pixel(c->s.code);
    if (bayer) *bayer = c->bayer;
    RETURN_UNLOCK(0);
}

int UCC_GetBitmap8Image(uint32_t serial, uint8_t *buf, uint32_t *count, uint32_t timeout, void *sig)
{ (void)sig; return get_frame(serial, buf, OUT_MONO8, count, timeout, NULL, NULL, NULL); }
int UCC_GetBitmap24Image(uint32_t serial, uint8_t *buf, uint32_t *count, uint32_t timeout, void *sig)
{ (void)sig; return get_frame(serial, buf, OUT_BGR24, count, timeout, NULL, NULL, NULL); }
int UCC_GetNativeImageEx(uint32_t serial, uint8_t *buf, uint32_t *code, uint32_t *bpp, uint32_t *bayer,
                         uint32_t *count, uint32_t timeout, void *sig)
{ (void)sig; return get_frame(serial, buf, OUT_NATIVE, count, timeout, code, bpp, bayer); }

/* ---------- features ---------- */
static int check_feature(const Camera *c, uint32_t feature, int *index)
{
    int i = feature_index(feature);
    if (!present(c, i)) return E_NO_FEATURE;
    *index = i;
    return 0;
}

int UCC_HasFeature(uint32_t serial, uint32_t feature)
{
    if (serial == 0) return !g_init ? E_NOT_INIT : feature == 769 || feature == 817 ? 0 : E_NO_FEATURE;
    LOCKED_OPEN(serial, c, 0);
    int i;
    RETURN_UNLOCK(check_feature(c, feature, &i));
}

int UCC_HasFeatureStatus(uint32_t serial, uint32_t feature, uint32_t state)
{
    LOCKED_OPEN(serial, c, 0);
    int i, rc = check_feature(c, feature, &i);
    if (rc) RETURN_UNLOCK(rc);
    RETURN_UNLOCK(state < 4 && (FEATURES[i].states & (1u << state)) ? 0 : E_NO_STATE);
}

int UCC_SetFeatureStatus(uint32_t serial, uint32_t feature, uint32_t state)
{
    pthread_mutex_lock(&g_lock);
    if (!g_init) RETURN_UNLOCK(E_NOT_INIT);
    if (serial == 0 || feature == 816) { /* driver-wide switches, and read-only for the next open */
        if (state > 1) RETURN_UNLOCK(E_NO_STATE);
        if (feature == 769) g_list_all = state;
        else if (feature == 817) g_detect_external = state;
        else if (feature == 816 && serial != 0) {
            Camera *c = find(serial);
            if (!c) RETURN_UNLOCK(E_NOT_FOUND);
            c->readonly_next = (int)state;
        } else RETURN_UNLOCK(E_NO_FEATURE);
        RETURN_UNLOCK(0);
    }
    pthread_mutex_unlock(&g_lock);
    LOCKED_OPEN(serial, c, 1);
    int i, rc = check_feature(c, feature, &i);
    if (rc) RETURN_UNLOCK(rc);
    if (state >= 4 || !(FEATURES[i].states & (1u << state))) RETURN_UNLOCK(E_NO_STATE);
    W(c)->fstate[i] = state;
    RETURN_UNLOCK(0);
}

int UCC_SetFeatureValue(uint32_t serial, uint32_t feature, uint32_t value)
{
    LOCKED_OPEN(serial, c, 1);
    int i, rc = check_feature(c, feature, &i);
    if (rc) RETURN_UNLOCK(rc);
    if (i == 12 || value < FEATURES[i].min || value > FEATURES[i].max) RETURN_UNLOCK(E_PARAM);
    W(c)->fval[i] = value;
    RETURN_UNLOCK(0);
}

/* ---------- LUT ---------- */
int UCC_Lut_GetInfo(uint32_t serial, uint32_t *count, uint32_t *max, uint32_t *entries, uint32_t *active)
{
    LOCKED_OPEN(serial, c, 0);
    if (count) *count = LUTS;
    if (max) *max = 255;
    if (entries) *entries = LUT_ENTRIES;
    if (active) *active = c->s.fval[NFEAT - 1];
    RETURN_UNLOCK(0);
}

int UCC_Lut_LoadFromCsv(uint32_t serial, const char *path, uint32_t lut, uint32_t column)
{
    uint8_t table[LUT_ENTRIES];
    int n = 0;
    if (lut >= LUTS || !path) return E_PARAM;
    FILE *f = fopen(path, "r");
    if (!f) return E_FILE;
    char line[1024];
    int rc = 0;
    while (rc == 0 && fgets(line, sizeof line, f)) {
        if (line[strspn(line, " \t")] < '0' || line[strspn(line, " \t")] > '9') continue; /* header, blank */
        char *field = line;
        for (uint32_t k = 0; k < column && field; k++) {
            field = strpbrk(field, ",;");
            if (field) field++;
        }
        char *end;
        long v = field ? strtol(field, &end, 10) : -1;
        if (!field || end == field || v < 0 || v > 255 || n == LUT_ENTRIES) rc = E_PARAM;
        else table[n++] = (uint8_t)v;
    }
    fclose(f);
    if (rc == 0 && n != LUT_ENTRIES) rc = E_PARAM;
    if (rc) return rc;
    LOCKED_OPEN(serial, c, 1);
    memcpy(c->lut[lut], table, sizeof table);
    c->lut_loaded[lut] = 1;
    RETURN_UNLOCK(0);
}

/* ---------- shading ---------- */
static uint32_t shading_size(const Camera *c) { return c->s.width * (c->colour ? 3 : 1); }

int UCC_Shading_GetInfo(uint32_t serial, uint32_t *size)
{
    LOCKED_OPEN(serial, c, 0);
    if (!size) RETURN_UNLOCK(E_PARAM);
    *size = shading_size(c);
    RETURN_UNLOCK(0);
}

int UCC_Shading_Upload(uint32_t serial, const uint8_t *image, uint32_t size)
{
    LOCKED_OPEN(serial, c, 1);
    if (c->streaming) RETURN_UNLOCK(E_BUSY);
    if (!image || size != shading_size(c)) RETURN_UNLOCK(E_PARAM);
    free(c->shading);
    c->shading = malloc(size);
    memcpy(c->shading, image, size);
    c->shading_size = size;
    RETURN_UNLOCK(0);
}

/* Averages each column of n produced frames: one row (mono) or B, G, R rows (colour). */
int UCC_Shading_Build(uint32_t serial, uint32_t frames, uint32_t blocking)
{
    (void)blocking;
    LOCKED_OPEN(serial, c, 1);
    if (c->streaming) RETURN_UNLOCK(E_BUSY);
    if (frames == 0) RETURN_UNLOCK(E_PARAM);
    uint32_t w = c->s.width, h = c->s.height, rows = c->colour ? 3 : 1, stride = (w * 3 + 3) & ~3u;
    uint64_t *sum = calloc((size_t)w * rows, sizeof *sum);
    uint8_t *frame = malloc(frame_bytes(&c->s, OUT_BGR24));
    for (uint32_t f = 0; f < frames; f++) {
        encode(c, produce(c), OUT_BGR24, frame);
        for (uint32_t y = 0; y < h; y++)
            for (uint32_t x = 0; x < w; x++)
                for (uint32_t r = 0; r < rows; r++) sum[r * w + x] += frame[y * stride + 3 * x + r];
    }
    free(c->shading);
    c->shading_size = w * rows;
    c->shading = malloc(c->shading_size);
    for (uint32_t i = 0; i < c->shading_size; i++) c->shading[i] = (uint8_t)(sum[i] / ((uint64_t)h * frames));
    free(sum); free(frame);
    RETURN_UNLOCK(0);
}

/* ---------- bit rates, test image ---------- */
int UCC_SetStreamSpeed(uint32_t serial, uint32_t speed)
{
    LOCKED_OPEN(serial, c, 1);
    if (c->iface != 0) RETURN_UNLOCK(E_NOT_SUPPORTED);
    if ((int32_t)speed < -1 || (int32_t)speed > 3) RETURN_UNLOCK(E_PARAM);
    W(c)->bitrate = (int32_t)speed;
    RETURN_UNLOCK(0);
}

int UCC_SetDataBitRate(uint32_t serial, uint32_t rate)
{
    LOCKED_OPEN(serial, c, 1);
    int32_t r = (int32_t)rate;
    int ok = r == -1 || (c->iface == 0 ? r >= 0 && r <= 3 : r == 16 || r == 17);
    if (!ok) RETURN_UNLOCK(E_NOT_SUPPORTED);
    W(c)->bitrate = r;
    RETURN_UNLOCK(0);
}

int UCC_TestImage_Set(uint32_t serial, uint32_t pattern)
{
    LOCKED_OPEN(serial, c, 1);
    if (pattern > 8) RETURN_UNLOCK(E_PARAM);
    W(c)->test_image = pattern;
    RETURN_UNLOCK(0);
}

/* ---------- pins and trigger ---------- */
int UCC_InputPin_Set(uint32_t serial, uint32_t pin, uint32_t mode, uint32_t polarity)
{
    LOCKED_OPEN(serial, c, 1);
    if (pin >= PINS || (mode != 0 && mode != 2) || polarity > 1) RETURN_UNLOCK(E_PARAM);
    W(c)->in_mode[pin] = mode; W(c)->in_pol[pin] = polarity;
    RETURN_UNLOCK(0);
}

int UCC_InputPin_Get(uint32_t serial, uint32_t pin, uint32_t *mode, uint32_t *polarity)
{
    LOCKED_OPEN(serial, c, 0);
    if (pin >= PINS || !mode || !polarity) RETURN_UNLOCK(E_PARAM);
    *mode = c->s.in_mode[pin]; *polarity = c->s.in_pol[pin];
    RETURN_UNLOCK(0);
}

int UCC_OutputPin_Set(uint32_t serial, uint32_t pin, uint32_t mode, uint32_t polarity, uint32_t state)
{
    LOCKED_OPEN(serial, c, 1);
    int valid = mode <= 2 || (mode >= 6 && mode <= 0xA);
    if (pin >= PINS || !valid || polarity > 1 || state > 1) RETURN_UNLOCK(E_PARAM);
    W(c)->out_mode[pin] = mode; W(c)->out_pol[pin] = polarity; W(c)->out_state[pin] = state;
    RETURN_UNLOCK(0);
}

int UCC_OutputPin_Get(uint32_t serial, uint32_t pin, uint32_t *mode, uint32_t *polarity, uint32_t *state)
{
    LOCKED_OPEN(serial, c, 0);
    if (pin >= PINS || !mode || !polarity || !state) RETURN_UNLOCK(E_PARAM);
    *mode = c->s.out_mode[pin]; *polarity = c->s.out_pol[pin]; *state = c->s.out_state[pin];
    RETURN_UNLOCK(0);
}

int UCC_Trigger_Set(uint32_t serial, uint32_t mode, uint32_t active, uint32_t invert)
{
    LOCKED_OPEN(serial, c, 1);
    if (mode > 7 || active > 1 || invert > 1) RETURN_UNLOCK(E_PARAM);
    W(c)->trig_mode = mode; W(c)->fstate[12] = active; W(c)->trig_invert = invert;
    RETURN_UNLOCK(0);
}

/* value is the level the camera sees on its idle (low) trigger input, after inversion */
int UCC_Trigger_Get(uint32_t serial, uint32_t *mode, uint32_t *active, uint32_t *invert, uint32_t *value)
{
    LOCKED_OPEN(serial, c, 0);
    if (!mode || !active || !invert || !value) RETURN_UNLOCK(E_PARAM);
    *mode = c->s.trig_mode; *active = c->s.fstate[12]; *invert = c->s.trig_invert; *value = c->s.trig_invert;
    RETURN_UNLOCK(0);
}

/* ---------- serial IO: baud 11, char type not 7/8, parity 3, stop bits 3, mode 4 keep a field ---------- */
int UCC_SerialIO_SetConfig(uint32_t serial, uint32_t baud, uint32_t chars, uint32_t parity, uint32_t stop, uint32_t mode)
{
    LOCKED_OPEN(serial, c, 1);
    if (baud > 11 || parity > 3 || stop > 3 || mode > 4) RETURN_UNLOCK(E_PARAM);
    Settings *s = W(c);
    if (baud != 11) s->sio_baud = baud;
    if (chars == 7 || chars == 8) s->sio_char = chars;
    if (parity != 3) s->sio_parity = parity;
    if (stop != 3) s->sio_stop = stop;
    if (mode != 4) s->sio_mode = mode;
    RETURN_UNLOCK(0);
}

int UCC_AutoFunctionAOI_Set(uint32_t serial, uint32_t state, int left, int top, int width, int height)
{
    LOCKED_OPEN(serial, c, 1);
    Settings *s = W(c);
    if (state > 3 || left < 0 || top < 0 || width <= 0 || height <= 0 ||
        (uint32_t)(left + width) > s->width || (uint32_t)(top + height) > s->height) RETURN_UNLOCK(E_PARAM);
    s->aoi_state = state; s->aoi_left = left; s->aoi_top = top; s->aoi_width = width; s->aoi_height = height;
    RETURN_UNLOCK(0);
}

/* ---------- profiles: 0 holds the factory settings and is read-only ---------- */
int UCC_UserProfile_Save(uint32_t serial, uint32_t id)
{
    LOCKED_OPEN(serial, c, 1);
    if (id == 0) RETURN_UNLOCK(E_READ_ONLY);
    if (id > PROFILES) RETURN_UNLOCK(E_PARAM);
    c->profiles[id] = c->s; c->saved[id] = 1;
    RETURN_UNLOCK(0);
}

int UCC_UserProfile_Load(uint32_t serial, uint32_t id)
{
    LOCKED_OPEN(serial, c, 1);
    if (id > PROFILES || !c->saved[id]) RETURN_UNLOCK(E_PARAM);
    if (c->streaming) RETURN_UNLOCK(E_BUSY);
    c->s = c->profiles[id];
    RETURN_UNLOCK(0);
}

int UCC_UserProfile_SetDefault(uint32_t serial, uint32_t id)
{
    LOCKED_OPEN(serial, c, 1);
    if (id > PROFILES || !c->saved[id]) RETURN_UNLOCK(E_PARAM);
    c->default_profile = id;
    RETURN_UNLOCK(0);
}

/* ---------- parameter update ---------- */
int UCC_ParamUpdate_Begin(uint32_t serial)
{
    LOCKED_OPEN(serial, c, 1);
    if (c->in_update) RETURN_UNLOCK(E_BUSY);
    c->pending = c->s; c->in_update = 1;
    RETURN_UNLOCK(0);
}

int UCC_ParamUpdate_Apply(uint32_t serial)
{
    LOCKED_OPEN(serial, c, 1);
    if (!c->in_update) RETURN_UNLOCK(E_PARAM);
    c->s = c->pending; c->in_update = 0;
    RETURN_UNLOCK(0);
}
