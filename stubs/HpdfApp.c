/*
 * Stand-in for the native PDF engine (libHpdfApp): a renderer that is not rebuilt here. It exports
 * the flat entry points that the proxies call and only keeps what it is told and gives it back, so
 * that the managed module runs without the engine. It renders nothing and grants no licence.
 */
#include <stdbool.h>
#include <stdlib.h>

#define ITEM_COUNT 3
#define ATTRIBUTE_COUNT 4

typedef struct {
	int zoom_size;
	int zoom_type;
	int layout;
	bool focus;
	unsigned int background_color;
} View;

typedef struct {
	int selected_item;
} UIHelper;

typedef struct {
	int unused;
} TranslateManager;

typedef struct {
	int unused;
} Document;

typedef struct {
	UIHelper ui_helper;
	TranslateManager translate_manager;
	Document document;
	View view;
	bool destroyed;
} Frame;

typedef struct {
	int unused;
} Manager;

typedef struct {
	int transition_type;
	unsigned int direction;
	int duration;
	unsigned int monitor_index;
} TransitionManager;

typedef struct {
	bool initialised;
	Frame *active_frame;
	Manager frame_manager;
	Manager dictionary_manager;
	Manager drm_manager;
	Manager printer_manager;
	Manager product_profile_manager;
	TransitionManager transition_manager;
} App;

static App app;

/* App */

App *HpdfGetApp(void) { return &app; }
App *HpdfGetAppCtx(void) { return &app; }

int HpdfApp__Init(App *a, void *instance, void *site)
{
	(void)instance;
	a->initialised = site != NULL;
	return a->initialised ? 1 : 0;
}

bool HpdfApp__IsLicenseVAlid(App *a) { (void)a; return false; }
void HpdfApp__SetLicenseValid(App *a, bool is_valid) { (void)a; (void)is_valid; }

Manager *CHpdfApp__GetFrameManager(App *a) { return a->initialised ? &a->frame_manager : NULL; }
Manager *CHpdfApp__GetDictionaryServiceManager(App *a) { return &a->dictionary_manager; }
Manager *CHpdfApp__GetDrmManager(App *a) { return &a->drm_manager; }
Manager *CHpdfApp__GetPrinterManager(App *a) { return &a->printer_manager; }
Manager *CHpdfApp__GetProductProfileManager(App *a) { return &a->product_profile_manager; }
TransitionManager *CHpdfApp__GetTransitionManager(App *a) { return &a->transition_manager; }

Document *CHpdfApp__GetCtxDoc(App *a) { return a->active_frame ? &a->active_frame->document : NULL; }
View *CHpdfApp__GetCtxView(App *a) { return a->active_frame ? &a->active_frame->view : NULL; }

/* Frames */

Frame *CHpdfFrameManager__CreateFrame(Manager *manager, int product_type)
{
	(void)manager;
	(void)product_type;
	Frame *frame = calloc(1, sizeof(Frame));
	if (frame != NULL)
		frame->view.zoom_size = 100;
	return frame;
}

void CHpdfFrameManager__SetActiveFrame(Manager *manager, Frame *frame)
{
	(void)manager;
	app.active_frame = frame;
}

void CHpdfFrameManager__ReleaseFrame(Manager *manager, Frame *frame)
{
	(void)manager;
	if (app.active_frame == frame)
		app.active_frame = NULL;
	free(frame);
}

void CHpdfFrame_Destroy(Frame *frame, void *param)
{
	(void)param;
	frame->destroyed = true;
}

UIHelper *CHpdfFrame_GetUIHelper(Frame *frame) { return &frame->ui_helper; }
TranslateManager *CHpdfFrame__GetTranslateManager(Frame *frame) { return frame ? &frame->translate_manager : NULL; }

void HpdfFrameSiteProxy__Destroy(void *site) { (void)site; }

/* View */

void CHpdfView_SetFocus(View *view) { view->focus = true; }
bool CHpdfView_HasFocus(View *view) { return view->focus; }
void CHpdfView_OnScroll(View *view, int code, int pos, int bar) { (void)view; (void)code; (void)pos; (void)bar; }
int CHpdfView_GetZoomSize(View *view) { return view->zoom_size; }
void CHpdfView_SetZoomSize(View *view, int zoom_size) { view->zoom_size = zoom_size; }
int CHpdfView_GetZoomMaxSize(View *view) { (void)view; return 400; }
int CHpdfView_GetZoomMinSize(View *view) { (void)view; return 10; }
void CHpdfView_SetZoomType(View *view, int zoom_type) { view->zoom_type = zoom_type; }
int CHpdfView_GetZoomType(View *view) { return view->zoom_type; }
void CHpdfView_SetViewLayout(View *view, int layout) { view->layout = layout; }
int CHpdfView_GetViewLayout(View *view) { return view->layout; }
int CHpdfView_GetCurrentSelectedSectionType(View *view) { (void)view; return 0; }
void CHpdfView_SetViewBackgroundColor(View *view, unsigned int color) { view->background_color = color; }
int CHpdfView_GetSelectedPageByPopupMenu(View *view) { (void)view; return 0; }
void CHpdfView_InvalidateEngine(View *view, bool erase) { (void)view; (void)erase; }
void CHpdfView_ResumePaint(View *view) { (void)view; }

/* Transition */

int CHpdfTransitionManager__GetAttributeCount(TransitionManager *m, int id) { (void)m; (void)id; return ATTRIBUTE_COUNT; }
int CHpdfTransitionManager__GetAttributeType(TransitionManager *m, int id) { (void)m; (void)id; return 1; }

int CHpdfTransitionManager__GetAttributeID(TransitionManager *m, int id, int index)
{
	(void)m;
	(void)id;
	return index >= 0 && index < ATTRIBUTE_COUNT ? index : -1;
}

int CHpdfTransitionManager__ConvertDirToAtt(TransitionManager *m, int id, int dir) { (void)m; (void)id; return dir; }
int CHpdfTransitionManager__ConvertAttToDir(TransitionManager *m, int id, int att) { (void)m; (void)id; return att; }
int CHpdfTransitionManager__ExistTransitionModule(TransitionManager *m) { (void)m; return 1; }
unsigned int CHpdfTransitionManager__GetSelectMonitorIndex(TransitionManager *m) { return m->monitor_index; }
void CHpdfTransitionManager__SetSelectMonitorIndex(TransitionManager *m, unsigned int index) { m->monitor_index = index; }
int CHpdfTransitionManager__GetTransitionType(TransitionManager *m) { return m->transition_type; }
void CHpdfTransitionManager__SetTransitionType(TransitionManager *m, int type) { m->transition_type = type; }
unsigned int CHpdfTransitionManager__GetDirection(TransitionManager *m) { return m->direction; }
void CHpdfTransitionManager__SetDirection(TransitionManager *m, int direction) { m->direction = (unsigned int)direction; }
int CHpdfTransitionManager__GetDuration(TransitionManager *m) { return m->duration; }
void CHpdfTransitionManager__SetDuration(TransitionManager *m, int ms) { m->duration = ms; }

/* UI helper: every control group has ITEM_COUNT items. */

bool CHpdfUIHelper_IsCheckedAction(UIHelper *h, int action_id) { (void)h; (void)action_id; return true; }
int CHpdfUIHelper_GetItemCount(UIHelper *h, int ctrl_id, int group) { (void)h; (void)ctrl_id; (void)group; return ITEM_COUNT; }
int CHpdfUIHelper_GetSelectedItemIndex(UIHelper *h, int ctrl_id, int group) { (void)ctrl_id; (void)group; return h->selected_item; }

bool CHpdfUIHelper_GetItemSet(UIHelper *h, int ctrl_id, int group, int item, void *set)
{
	(void)h;
	(void)ctrl_id;
	(void)group;
	return item >= 0 && item < ITEM_COUNT && set != NULL;
}

bool CHpdfUIHelper_ApplyItem(UIHelper *h, int ctrl_id, int group, int item)
{
	(void)ctrl_id;
	(void)group;
	if (item < 0 || item >= ITEM_COUNT)
		return false;
	h->selected_item = item;
	return true;
}

bool CHpdfUIHelper_IsAvailableProperty(UIHelper *h, int category) { (void)h; (void)category; return true; }

/* DRM: no DRM module is there, so nothing is restricted. */

void CHpdfDrmManager__NotifyInitApp(Manager *m) { (void)m; }
void CHpdfDrmManager__NotifyActiveWindow(Manager *m) { (void)m; }
void CHpdfDrmManager__NotifySupportedInterfaceVersion(Manager *m) { (void)m; }
int CHpdfDrmManager__RegisterDRMModule(Manager *m) { (void)m; return 0; }
int CHpdfDrmManager__CheckActionEnable(Manager *m, unsigned int act_id) { (void)m; (void)act_id; return 1; }
int CHpdfDrmManager__CheckActionExecute(Manager *m, unsigned int act_id) { (void)m; (void)act_id; return 1; }

/* Dictionary */

bool CHpdfDictionaryServiceManager__GetSmartDictionarySearchesForSelectText(Manager *m) { (void)m; return true; }
void CHpdfDictionaryServiceManager__SaveSmartDictionaryConfig(Manager *m) { (void)m; }
void CHpdfDictionaryServiceManager__OnInitIdle(Manager *m) { (void)m; }
