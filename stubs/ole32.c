/*
 * Stand-in for the COM component that CMXMLXC10BF drives, which is a Windows program and can't be
 * had here. Mono loads this file, built as libole32.so, for "ole32.dll" and calls its
 * CoCreateInstance for `new XMLCheck()` and the other component classes. It is no checker: it keeps
 * the names of the files it is asked to check and raises the events that a check raises, so that
 * the library's own code runs. Build: gcc -Wall -shared -fPIC -o stubs/libole32.so stubs/ole32.c
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef int32_t HRESULT;
typedef int16_t VARIANT_BOOL;
typedef uint16_t *BSTR;
typedef struct GUID { uint32_t a; uint16_t b, c; uint8_t d[8]; } GUID;

#define S_OK 0
#define E_NOTIMPL ((HRESULT)0x80004001)
#define E_NOINTERFACE ((HRESULT)0x80004002)
#define REGDB_E_CLASSNOTREG ((HRESULT)0x80040154)
#define CONNECT_E_NOCONNECTION ((HRESULT)0x80040200)

#define IID_IUNKNOWN "00000000-0000-0000-C000-000000000046"
#define IID_IDISPATCH "00020400-0000-0000-C000-000000000046"
#define IID_IEXPORTOWNER "167BAB3F-C0C1-4F03-B6C4-EF672D90386B"
#define IID_ICONNECTIONPOINTCONTAINER "B196B284-BAB4-101A-B69C-00AA00341D07"
#define IID_ICONNECTIONPOINT "B196B286-BAB4-101A-B69C-00AA00341D07"
#define IID_XMLCHECK_EVENTS "2BE6D94D-F3C8-48D9-9E45-01D37EF9DDEE"

/* Slot n of a COM object's table, called as a function of the given type. */
#define SLOT(p, n, type) ((type)(*(void ***)(p))[n])

typedef HRESULT (*Fn)(void *);
typedef HRESULT (*FnQueryInterface)(void *, const GUID *, void **);
typedef HRESULT (*FnFloat)(void *, float);
typedef HRESULT (*FnStrings)(void *, BSTR, BSTR);
typedef HRESULT (*FnBool)(void *, VARIANT_BOOL *);
typedef HRESULT (*FnProgressEvent)(void *, float, VARIANT_BOOL *);
typedef HRESULT (*FnStatusEvent)(void *, BSTR, BSTR, VARIANT_BOOL *);
typedef HRESULT (*FnJumpEvent)(void *, BSTR, BSTR, BSTR, BSTR, BSTR);
typedef HRESULT (*FnStandardEvent)(void *, int32_t *, int32_t *, int32_t *, int32_t *);
typedef HRESULT (*FnDesignEvent)(void *, int32_t *, int32_t *, int32_t *, int32_t *, int32_t *);

/* The __XMLCheck slots of an advised sink. */
enum { EV_PROGRESS = 7, EV_STATUS, EV_FINISH, EV_JUMP, EV_LISTHIDE, EV_STARTDATACHECK, EV_STANDARD, EV_DESIGN };

/* Raises an event on every advised sink of o. */
#define RAISE(o, slot, type, ...) \
	for (size_t i_ = 0; i_ < (o)->nsinks; i_++) \
		SLOT((o)->sinks[i_].sink, slot, type)((o)->sinks[i_].sink, ##__VA_ARGS__)

typedef struct Class { const char *clsid, *iid, *name; void *const *table; } Class;

/* One interface of an object: its table, and the object it belongs to. */
typedef struct Face { void *const *table; struct Obj *obj; } Face;

typedef struct Sink { uint32_t cookie; void *sink; } Sink;

typedef struct Obj {
	Face main, owner, container, point;
	const Class *cls;
	uint32_t refs, next_cookie;
	VARIANT_BOOL restrict_, cancel;
	int32_t standard[4], design[5];
	BSTR *files;
	size_t nfiles, nsinks;
	Sink *sinks;
} Obj;

static GUID guid(const char *s)
{
	GUID g;
	sscanf(s, "%8x-%4hx-%4hx-%2hhx%2hhx-%2hhx%2hhx%2hhx%2hhx%2hhx%2hhx", &g.a, &g.b, &g.c,
		&g.d[0], &g.d[1], &g.d[2], &g.d[3], &g.d[4], &g.d[5], &g.d[6], &g.d[7]);
	return g;
}

static int is(const GUID *g, const char *s)
{
	char t[37];
	snprintf(t, sizeof t, "%08X-%04X-%04X-%02X%02X-%02X%02X%02X%02X%02X%02X", g->a, g->b, g->c,
		g->d[0], g->d[1], g->d[2], g->d[3], g->d[4], g->d[5], g->d[6], g->d[7]);
	return strcmp(t, s) == 0;
}

/* Mono's BSTR: UTF-16 after a uint32_t length in bytes, in one malloc block. */
static BSTR bstr(const uint16_t *s, uint32_t bytes)
{
	uint32_t *p = malloc(sizeof(uint32_t) + bytes + sizeof(uint16_t));
	*p = bytes;
	memcpy(p + 1, s, bytes);
	((uint16_t *)(p + 1))[bytes / 2] = 0;
	return (BSTR)(p + 1);
}

static BSTR bstr_copy(BSTR s)
{
	return bstr(s, s ? ((uint32_t *)s)[-1] : 0);
}

static BSTR bstr_ascii(const char *s)
{
	uint16_t w[32];
	uint32_t n;
	for (n = 0; s[n]; n++)
		w[n] = (uint16_t)s[n];
	return bstr(w, n * 2);
}

static void bstr_free(BSTR s)
{
	free((uint32_t *)s - 1);
}

static HRESULT not_implemented(void)
{
	return E_NOTIMPL;
}

static uint32_t add_ref(Face *self)
{
	return ++self->obj->refs;
}

static void reset_data_check_list(Obj *o)
{
	for (size_t i = 0; i < o->nfiles; i++)
		bstr_free(o->files[i]);
	o->nfiles = 0;
}

static uint32_t release(Face *self)
{
	Obj *o = self->obj;
	uint32_t refs = --o->refs;
	if (refs == 0)
	{
		reset_data_check_list(o);
		for (size_t i = 0; i < o->nsinks; i++)
			SLOT(o->sinks[i].sink, 2, Fn)(o->sinks[i].sink);
		free(o->files);
		free(o->sinks);
		free(o);
	}
	return refs;
}

static HRESULT answer(Face *face, void **out)
{
	*out = face;
	add_ref(face);
	return S_OK;
}

static HRESULT query_interface(Face *self, const GUID *iid, void **out)
{
	Obj *o = self->obj;
	int check = strcmp(o->cls->name, "XMLCheck") == 0;
	if (is(iid, IID_IUNKNOWN) || is(iid, IID_IDISPATCH) || is(iid, o->cls->iid))
		return answer(&o->main, out);
	if (check && is(iid, IID_IEXPORTOWNER))
		return answer(&o->owner, out);
	if (check && is(iid, IID_ICONNECTIONPOINTCONTAINER))
		return answer(&o->container, out);
	*out = NULL;
	return E_NOINTERFACE;
}

/* The connection point is an object of its own identity, kept alive with its container. */
static HRESULT point_query_interface(Face *self, const GUID *iid, void **out)
{
	if (is(iid, IID_IUNKNOWN) || is(iid, IID_ICONNECTIONPOINT))
		return answer(self, out);
	*out = NULL;
	return E_NOINTERFACE;
}

static HRESULT find_connection_point(Face *self, const GUID *iid, void **out)
{
	if (is(iid, IID_XMLCHECK_EVENTS))
		return answer(&self->obj->point, out);
	*out = NULL;
	return CONNECT_E_NOCONNECTION;
}

static HRESULT advise(Face *self, void *unknown, uint32_t *cookie)
{
	Obj *o = self->obj;
	GUID iid = guid(IID_XMLCHECK_EVENTS);
	void *sink;
	HRESULT hr = SLOT(unknown, 0, FnQueryInterface)(unknown, &iid, &sink);
	if (hr != S_OK)
		return hr;
	o->sinks = realloc(o->sinks, (o->nsinks + 1) * sizeof(Sink));
	o->sinks[o->nsinks].cookie = *cookie = ++o->next_cookie;
	o->sinks[o->nsinks++].sink = sink;
	return S_OK;
}

static HRESULT unadvise(Face *self, uint32_t cookie)
{
	Obj *o = self->obj;
	for (size_t i = 0; i < o->nsinks; i++)
	{
		if (o->sinks[i].cookie == cookie)
		{
			SLOT(o->sinks[i].sink, 2, Fn)(o->sinks[i].sink);
			memmove(o->sinks + i, o->sinks + i + 1, (--o->nsinks - i) * sizeof(Sink));
			return S_OK;
		}
	}
	return CONNECT_E_NOCONNECTION;
}

/* UpdateProgress and UpdateStatus raise their events with the cancel flag cleared, and keep what
   the handlers leave in it for QuestionCancel. */
static VARIANT_BOOL raise_progress(Obj *o, float percentage)
{
	o->cancel = 0;
	RAISE(o, EV_PROGRESS, FnProgressEvent, percentage, &o->cancel);
	return o->cancel;
}

static VARIANT_BOOL raise_status(Obj *o, BSTR status1, BSTR status2)
{
	o->cancel = 0;
	RAISE(o, EV_STATUS, FnStatusEvent, status1, status2, &o->cancel);
	return o->cancel;
}

static HRESULT update_progress(Face *self, float percentage)
{
	raise_progress(self->obj, percentage);
	return S_OK;
}

static HRESULT update_status(Face *self, BSTR status1, BSTR status2)
{
	raise_status(self->obj, status1, status2);
	return S_OK;
}

static HRESULT question_cancel(Face *self, VARIANT_BOOL *result)
{
	*result = self->obj->cancel;
	return S_OK;
}

static HRESULT set_system_restrict(Face *self, VARIANT_BOOL flags, VARIANT_BOOL restrict_, int32_t later, VARIANT_BOOL *result)
{
	*result = self->obj->restrict_ = restrict_;
	return S_OK;
}

static HRESULT show_check_setting(Face *self, void *owner, int32_t *result)
{
	*result = self->obj->standard[0];
	return S_OK;
}

static HRESULT reset_data_check(Face *self)
{
	reset_data_check_list(self->obj);
	return S_OK;
}

static HRESULT show_check_list(Face *self, void *owner, BSTR palam1, BSTR palam2, int32_t flags1, int32_t flags2, int32_t *result)
{
	Obj *o = self->obj;
	BSTR empty = bstr_ascii("");
	for (size_t f = 0; f < o->nfiles; f++)
		RAISE(o, EV_JUMP, FnJumpEvent, o->files[f], palam1, palam2, empty, empty);
	bstr_free(empty);
	*result = (int32_t)o->nfiles;
	return S_OK;
}

static HRESULT hide_check_list(Face *self)
{
	RAISE(self->obj, EV_LISTHIDE, Fn);
	return S_OK;
}

static HRESULT start(Face *self, BSTR file, BSTR palam1, BSTR palam2, int32_t flags1, int32_t flags2)
{
	Obj *o = self->obj;
	int32_t *s = o->standard, *d = o->design;
	o->files = realloc(o->files, (o->nfiles + 1) * sizeof(BSTR));
	o->files[o->nfiles++] = bstr_copy(file);
	RAISE(o, EV_STARTDATACHECK, Fn);
	RAISE(o, EV_STANDARD, FnStandardEvent, &s[0], &s[1], &s[2], &s[3]);
	RAISE(o, EV_DESIGN, FnDesignEvent, &d[0], &d[1], &d[2], &d[3], &d[4]);
	if (!raise_status(o, file, palam1) && !raise_progress(o, 50))
		raise_progress(o, 100);
	RAISE(o, EV_FINISH, Fn);
	return S_OK;
}

/* StartWizard reports to an owner that answers _IExportOwner, asking QuestionCancel before each
   report and stopping at the first true. */
static HRESULT start_wizard(Face *self, void *form)
{
	GUID iid = guid(IID_IEXPORTOWNER);
	void *owner;
	VARIANT_BOOL cancel = 0;
	if (form == NULL || SLOT(form, 0, FnQueryInterface)(form, &iid, &owner) != S_OK)
		return S_OK;
	BSTR name = bstr_ascii(self->obj->cls->name), empty = bstr_ascii("");
	for (int step = 0; step < 3 && SLOT(owner, 9, FnBool)(owner, &cancel) == S_OK && !cancel; step++)
	{
		if (step == 0)
			SLOT(owner, 8, FnStrings)(owner, name, empty);
		else
			SLOT(owner, 7, FnFloat)(owner, 50.0f * step);
	}
	bstr_free(name);
	bstr_free(empty);
	SLOT(owner, 2, Fn)(owner);
	return S_OK;
}

static HRESULT ignore(void)
{
	return S_OK;
}

static HRESULT never_cancel(Face *self, VARIANT_BOOL *result)
{
	*result = 0;
	return S_OK;
}

#define UNKNOWN(qi) (void *)(qi), (void *)add_ref, (void *)release
#define DISPATCH(qi) UNKNOWN(qi), (void *)not_implemented, (void *)not_implemented, (void *)not_implemented, (void *)not_implemented

static void *const check_table[] = { DISPATCH(query_interface), (void *)set_system_restrict, (void *)show_check_setting,
	(void *)reset_data_check, (void *)show_check_list, (void *)hide_check_list, (void *)start, (void *)update_progress,
	(void *)update_status, (void *)question_cancel };
static void *const check_owner_table[] = { DISPATCH(query_interface), (void *)update_progress, (void *)update_status,
	(void *)question_cancel };
static void *const container_table[] = { UNKNOWN(query_interface), (void *)not_implemented, (void *)find_connection_point };
static void *const point_table[] = { UNKNOWN(point_query_interface), (void *)not_implemented, (void *)not_implemented,
	(void *)advise, (void *)unadvise, (void *)not_implemented };
static void *const export_table[] = { DISPATCH(query_interface), (void *)set_system_restrict, (void *)start_wizard };
static void *const wizard_table[] = { DISPATCH(query_interface), (void *)start_wizard };
static void *const owner_table[] = { DISPATCH(query_interface), (void *)ignore, (void *)ignore, (void *)never_cancel };

static const Class classes[] = {
	{ "345B2DB1-3889-4932-B7EA-42B614D5E385", "FFD01BC3-A198-469B-8ACC-CCE0F4BE412C", "XMLCheck", check_table },
	{ "C4AE95FD-640E-4C83-AC1B-A0853FCB7D55", "4E267AC6-1252-4B60-BF43-DE608B4FD850", "XMLExport", export_table },
	{ "88AAE82E-7A4F-4ECB-B863-094EE1E2B3A2", "DE91BBD0-8B02-49D2-B6BF-2E0E9684427F", "XMLImport", wizard_table },
	{ "2F416348-2C27-4F51-87A5-5CCFA93BAE3A", "557F38AE-8259-43F5-A653-C36AC6FB00D6", "PhotoImport", wizard_table },
	{ "C9ED52AC-E6F7-42CD-A5E6-067D969FF9FE", IID_IEXPORTOWNER, "IExportOwner", owner_table },
};

HRESULT CoCreateInstance(const GUID *clsid, void *outer, uint32_t context, const GUID *iid, void **out)
{
	for (size_t c = 0; c < sizeof classes / sizeof classes[0]; c++)
	{
		if (is(clsid, classes[c].clsid))
		{
			Obj *o = calloc(1, sizeof(Obj));
			o->cls = &classes[c];
			o->main = (Face){ classes[c].table, o };
			o->owner = (Face){ check_owner_table, o };
			o->container = (Face){ container_table, o };
			o->point = (Face){ point_table, o };
			o->refs = 1;
			HRESULT hr = query_interface(&o->main, iid, out);
			release(&o->main);
			return hr;
		}
	}
	*out = NULL;
	return REGDB_E_CLASSNOTREG;
}
