/*
 * Stand-in for uxtheme.dll, the Windows visual-styles engine, which can't be had here: the
 * entry points that UxThemeTool calls, and no others. It draws no theme images; its answers come
 * from a small theme data file, read when the library loads: the file that UXTHEME_STUB_DATA
 * names, or else theme.txt beside this library. IsAppThemed is true only when that file was read,
 * so a setting that names no file starts the program with visual styles off.
 *
 * A value asked for a state falls back to its part (state 0), and a part to its class (part 0);
 * where the data has nothing the answer is E_FAIL. Drawing goes through libgdiplus' flat API on
 * the HDC that Mono's Graphics.GetHdc hands out (libgdiplus' own graphics object).
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define S_OK 0
#define E_FAIL ((int32_t)0x80004005)

#define TMT_TRANSPARENT 2201
#define TMT_WIDTH 2416
#define TMT_HEIGHT 2417
#define TMT_BORDERCOLOR 3801
#define TMT_FILLCOLOR 3802
#define TMT_TEXTCOLOR 3803
#define COLOR_WINDOWFRAME 6
#define COLOR_BTNFACE 15
#define COLOR_GRAYTEXT 17
#define COLOR_BTNTEXT 18
#define DT_CENTER 1
#define DTT_GRAYED 1

typedef struct { int32_t left, top, right, bottom; } RECT;
typedef struct { int32_t cx, cy; } SIZE;

/* The few libgdiplus functions used; Debian ships no header for them. */
typedef struct { float x, y, width, height; } GpRectF;
int GdipCreateFromHDC(void *hdc, void **graphics);
int GdipDeleteGraphics(void *graphics);
int GdipSetClipRectI(void *graphics, int x, int y, int width, int height, int combine_mode);
int GdipCreateSolidFill(uint32_t argb, void **brush);
int GdipDeleteBrush(void *brush);
int GdipFillRectangleI(void *graphics, void *brush, int x, int y, int width, int height);
int GdipGetGenericFontFamilySansSerif(void **family);
int GdipDeleteFontFamily(void *family);
int GdipCreateFont(const void *family, float size, int style, int unit, void **font);
int GdipDeleteFont(void *font);
int GdipCreateStringFormat(int flags, int language, void **format);
int GdipSetStringFormatAlign(void *format, int align);
int GdipDeleteStringFormat(void *format);
int GdipDrawString(void *graphics, const uint16_t *text, int length, const void *font,
                   const GpRectF *layout, const void *format, const void *brush);

/* One value of the data: a class's part, state and property; the system values are kept under
   the class names "syscolor", "sysbool" and "syssize", with the index as the property. */
typedef struct {
    char class_name[64];
    int part, state, property;
    uint32_t value;
} record;

static record *records;
static int record_count;
static int loaded;
static char theme_name[260], color_name[260], size_name[260];

/* "#rrggbb" becomes a COLORREF (0x00bbggrr); anything else is a number. */
static uint32_t parse_value(const char *text)
{
    if (text[0] != '#')
        return (uint32_t)strtol(text, NULL, 0);
    uint32_t rgb = (uint32_t)strtoul(text + 1, NULL, 16);
    return ((rgb >> 16) & 0xff) | (rgb & 0xff00) | ((rgb & 0xff) << 16);
}

static void add_record(const char *class_name, int part, int state, int property, const char *value)
{
    records = realloc(records, (record_count + 1) * sizeof *records);
    record *added = &records[record_count++];
    snprintf(added->class_name, sizeof added->class_name, "%s", class_name);
    added->part = part;
    added->state = state;
    added->property = property;
    added->value = parse_value(value);
}

__attribute__((constructor)) static void load_theme_data(void)
{
    char path[4096], line[512], word[64], value[260];
    const char *setting = getenv("UXTHEME_STUB_DATA");
    if (setting) {
        snprintf(path, sizeof path, "%s", setting);
    } else {
        Dl_info self;
        dladdr((void *)load_theme_data, &self);
        const char *slash = strrchr(self.dli_fname, '/');
        snprintf(path, sizeof path, "%.*s/theme.txt", slash ? (int)(slash - self.dli_fname) : 1,
                 slash ? self.dli_fname : ".");
    }
    FILE *file = fopen(path, "r");
    if (!file)
        return;
    while (fgets(line, sizeof line, file)) {
        int index, part, state, property;
        if (sscanf(line, "%63s", word) != 1 || word[0] == '#')
            continue;
        if (strcmp(word, "name") == 0)
            sscanf(line, "%*s %259[^\r\n]", theme_name);
        else if (strcmp(word, "color") == 0)
            sscanf(line, "%*s %259[^\r\n]", color_name);
        else if (strcmp(word, "size") == 0)
            sscanf(line, "%*s %259[^\r\n]", size_name);
        else if (strncmp(word, "sys", 3) == 0 && sscanf(line, "%*s %d %259s", &index, value) == 2)
            add_record(word, 0, 0, index, value);
        else if (sscanf(line, "%*s %d %d %d %259s", &part, &state, &property, value) == 4)
            add_record(word, part, state, property, value);
    }
    fclose(file);
    loaded = 1;
}

__attribute__((destructor)) static void free_theme_data(void)
{
    free(records);
}

/* The class a theme handle stands for: handle n is the class of record n - 1. */
static const char *class_of(void *theme)
{
    uintptr_t handle = (uintptr_t)theme;
    return handle >= 1 && handle <= (uintptr_t)record_count ? records[handle - 1].class_name : NULL;
}

static const record *find(const char *class_name, int part, int state, int property)
{
    const record *part_match = NULL, *class_match = NULL;
    for (int i = 0; class_name && i < record_count; i++) {
        const record *r = &records[i];
        if (r->property != property || strcasecmp(r->class_name, class_name) != 0)
            continue;
        if (r->part == part && r->state == state)
            return r;
        if (r->part == part && r->state == 0)
            part_match = r;
        if (r->part == 0 && r->state == 0)
            class_match = r;
    }
    return part_match ? part_match : class_match;
}

static uint32_t value_or(const record *found, uint32_t fallback)
{
    return found ? found->value : fallback;
}

static uint32_t sys_color(int index)
{
    return value_or(find("syscolor", 0, 0, index), 0);
}

static uint32_t argb(uint32_t colorref)
{
    return 0xff000000u | ((colorref & 0xff) << 16) | (colorref & 0xff00) | ((colorref >> 16) & 0xff);
}

int IsAppThemed(void)
{
    return loaded;
}

static void copy_name(uint16_t *buffer, int length, const char *name)
{
    int i = 0;
    for (; buffer && i < length - 1 && name[i]; i++)
        buffer[i] = (uint16_t)(unsigned char)name[i];
    if (buffer && length > 0)
        buffer[i] = 0;
}

int GetCurrentThemeName(uint16_t *file_name, int file_name_length, uint16_t *color, int color_length,
                        uint16_t *size, int size_length)
{
    if (!loaded)
        return E_FAIL;
    copy_name(file_name, file_name_length, theme_name);
    copy_name(color, color_length, color_name);
    copy_name(size, size_length, size_name);
    return S_OK;
}

/* The first class of a ';'-separated list that the data holds, or NULL. */
void *OpenThemeData(void *hwnd, const uint16_t *class_list)
{
    (void)hwnd;
    char name[64];
    size_t length = 0;
    for (const uint16_t *c = class_list; c; c++) {
        if (*c && *c != ';') {
            if (length < sizeof name - 1)
                name[length++] = (char)(*c & 0x7f);
            continue;
        }
        name[length] = '\0';
        for (int i = 0; length && i < record_count; i++)
            if (strcasecmp(records[i].class_name, name) == 0)
                return (void *)(uintptr_t)(i + 1);
        if (!*c)
            break;
        length = 0;
    }
    return NULL;
}

int CloseThemeData(void *theme)
{
    return class_of(theme) ? S_OK : E_FAIL;
}

int GetThemeColor(void *theme, int part, int state, int property, uint32_t *color)
{
    const record *found = find(class_of(theme), part, state, property);
    if (!found)
        return E_FAIL;
    *color = found->value;
    return S_OK;
}

int IsThemePartDefined(void *theme, int part, int state)
{
    (void)state;
    const char *class_name = class_of(theme);
    for (int i = 0; class_name && i < record_count; i++)
        if (records[i].part == part && strcasecmp(records[i].class_name, class_name) == 0)
            return 1;
    return 0;
}

int IsThemeBackgroundPartiallyTransparent(void *theme, int part, int state)
{
    return value_or(find(class_of(theme), part, state, TMT_TRANSPARENT), 0) != 0;
}

int GetThemePartSize(void *theme, void *hdc, int part, int state, RECT *rect, int size_kind, SIZE *size)
{
    (void)hdc, (void)rect, (void)size_kind;
    const record *width = find(class_of(theme), part, state, TMT_WIDTH);
    const record *height = find(class_of(theme), part, state, TMT_HEIGHT);
    if (!width || !height)
        return E_FAIL;
    size->cx = (int32_t)width->value;
    size->cy = (int32_t)height->value;
    return S_OK;
}

/* The system values answer for any handle, a null one included. */
uint32_t GetThemeSysColor(void *theme, int index)
{
    (void)theme;
    return sys_color(index);
}

int GetThemeSysBool(void *theme, int id)
{
    (void)theme;
    return (int)value_or(find("sysbool", 0, 0, id), 0);
}

int GetThemeSysSize(void *theme, int id)
{
    (void)theme;
    return (int)value_or(find("syssize", 0, 0, id), 0);
}

/* Fills the rectangle with the FILLCOLOR and frames it with the BORDERCOLOR. */
int DrawThemeBackground(void *theme, void *hdc, int part, int state, const RECT *rect, const RECT *clip)
{
    const char *class_name = class_of(theme);
    void *graphics, *brush;
    if (!class_name || GdipCreateFromHDC(hdc, &graphics) != 0)
        return E_FAIL;
    if (clip)
        GdipSetClipRectI(graphics, clip->left, clip->top, clip->right - clip->left, clip->bottom - clip->top, 0);
    int width = rect->right - rect->left, height = rect->bottom - rect->top;
    uint32_t border = value_or(find(class_name, part, state, TMT_BORDERCOLOR), sys_color(COLOR_WINDOWFRAME));
    uint32_t fill = value_or(find(class_name, part, state, TMT_FILLCOLOR), sys_color(COLOR_BTNFACE));
    GdipCreateSolidFill(argb(border), &brush);
    GdipFillRectangleI(graphics, brush, rect->left, rect->top, width, height);
    GdipDeleteBrush(brush);
    GdipCreateSolidFill(argb(fill), &brush);
    GdipFillRectangleI(graphics, brush, rect->left + 1, rect->top + 1, width - 2, height - 2);
    GdipDeleteBrush(brush);
    GdipDeleteGraphics(graphics);
    return S_OK;
}

/* Draws the text in the TEXTCOLOR (grayed: the GRAYTEXT system colour), centred for DT_CENTER. */
int DrawThemeText(void *theme, void *hdc, int part, int state, const uint16_t *text, int length,
                  uint32_t flags, uint32_t flags2, const RECT *rect)
{
    const char *class_name = class_of(theme);
    void *graphics, *brush, *family, *font, *format;
    if (!class_name || GdipCreateFromHDC(hdc, &graphics) != 0)
        return E_FAIL;
    uint32_t color = (flags2 & DTT_GRAYED) ? sys_color(COLOR_GRAYTEXT)
        : value_or(find(class_name, part, state, TMT_TEXTCOLOR), sys_color(COLOR_BTNTEXT));
    GpRectF layout = { (float)rect->left, (float)rect->top, (float)(rect->right - rect->left),
                       (float)(rect->bottom - rect->top) };
    GdipCreateSolidFill(argb(color), &brush);
    GdipGetGenericFontFamilySansSerif(&family);
    GdipCreateFont(family, 9.0f, 0, 3 /* points */, &font);
    GdipCreateStringFormat(0, 0, &format);
    GdipSetStringFormatAlign(format, (flags & DT_CENTER) ? 1 /* centre */ : 0 /* near */);
    GdipDrawString(graphics, text, length, font, &layout, format, brush);
    GdipDeleteStringFormat(format);
    GdipDeleteFont(font);
    GdipDeleteFontFamily(family);
    GdipDeleteBrush(brush);
    GdipDeleteGraphics(graphics);
    return S_OK;
}
