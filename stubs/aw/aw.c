/* Stand-in for the Active Worlds SDK (aw.dll) and the universe server behind it, which can't be had here.
 * Built as libaw.so, it holds the universe's citizens in this process's memory, starting with citizen #1,
 * the universe administrator, whose privilege password is the setting AW_ADMIN_PASSWORD (an environment
 * variable; unset, no login succeeds). Only the calls that CitizenBuilder's Interface makes are here, with
 * the SDK's own names and numbers (shared/aw-sdk.md). */
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define AW_BUILD 65
#define ATTRIBUTES 64

enum {
	AW_LOGIN_NAME = 0, AW_LOGIN_OWNER = 2, AW_LOGIN_PRIVILEGE_PASSWORD = 3, AW_LOGIN_APPLICATION = 6,
	AW_CITIZEN_NUMBER = 29, AW_CITIZEN_NAME = 30, AW_CITIZEN_PASSWORD = 31, AW_CITIZEN_EMAIL = 32,
	AW_CITIZEN_EXPIRATION_TIME = 36, AW_CITIZEN_ENABLED = 41, AW_CITIZEN_COMMENT = 42
};

enum {
	RC_SUCCESS = 0, RC_NO_SUCH_CITIZEN = 3, RC_INVALID_PASSWORD = 13, RC_NOT_LOGGED_IN = 31,
	RC_NAME_ALREADY_USED = 107, RC_NAME_TOO_LONG = 112, RC_NAME_TOO_SHORT = 113,
	RC_PASSWORD_TOO_LONG = 115, RC_PASSWORD_TOO_SHORT = 116,
	RC_NOT_INITIALIZED = 444, RC_NO_INSTANCE = 445, RC_VERSION_MISMATCH = 454
};

typedef struct {
	int number;
	char *name, *password, *email, *comment;
	int expiration, enabled;
} citizen;

/* The universe: it outlives aw_term, as a server outlives its clients. */
static citizen *citizens;
static int citizen_count;
static int last_number;

/* The SDK's side: one instance and its attributes. */
static int initialized;
static int instance;
static int logged_in;
static int ints[ATTRIBUTES];
static char *strings[ATTRIBUTES];

static char *copy(const char *value)
{
	return strdup(value ? value : "");
}

static const char *string_of(int attribute)
{
	return strings[attribute] ? strings[attribute] : "";
}

static citizen *find(int number)
{
	for (int i = 0; i < citizen_count; i++)
		if (citizens[i].number == number)
			return &citizens[i];
	return NULL;
}

static void release(citizen *c)
{
	free(c->name);
	free(c->password);
	free(c->email);
	free(c->comment);
}

/* Writes the AW_CITIZEN_* attributes into c. */
static void store(citizen *c)
{
	release(c);
	c->name = copy(string_of(AW_CITIZEN_NAME));
	c->password = copy(string_of(AW_CITIZEN_PASSWORD));
	c->email = copy(string_of(AW_CITIZEN_EMAIL));
	c->comment = copy(string_of(AW_CITIZEN_COMMENT));
	c->expiration = ints[AW_CITIZEN_EXPIRATION_TIME];
	c->enabled = ints[AW_CITIZEN_ENABLED];
}

/* The universe's rules for the AW_CITIZEN_* attributes, for citizen number (0 for a new one). */
static int check_citizen(int number)
{
	size_t name = strlen(string_of(AW_CITIZEN_NAME));
	size_t password = strlen(string_of(AW_CITIZEN_PASSWORD));
	if (name < 2)
		return RC_NAME_TOO_SHORT;
	if (name > 16)
		return RC_NAME_TOO_LONG;
	if (password < 4)
		return RC_PASSWORD_TOO_SHORT;
	if (password > 12)
		return RC_PASSWORD_TOO_LONG;
	for (int i = 0; i < citizen_count; i++)
		if (citizens[i].number != number && strcasecmp(citizens[i].name, string_of(AW_CITIZEN_NAME)) == 0)
			return RC_NAME_ALREADY_USED;
	return RC_SUCCESS;
}

static int check_login(void)
{
	if (!initialized)
		return RC_NOT_INITIALIZED;
	if (!instance)
		return RC_NO_INSTANCE;
	return logged_in ? RC_SUCCESS : RC_NOT_LOGGED_IN;
}

/* Finds citizen number for a call that needs the login. */
static int check_citizen_call(int number, citizen **c)
{
	int rc = check_login();
	if (rc != RC_SUCCESS)
		return rc;
	*c = find(number);
	return *c ? RC_SUCCESS : RC_NO_SUCH_CITIZEN;
}

int aw_init(int build)
{
	if (build != AW_BUILD)
		return RC_VERSION_MISMATCH;
	if (last_number == 0) {
		const char *password = getenv("AW_ADMIN_PASSWORD");
		citizens = calloc(1, sizeof(citizen));
		citizens[0].number = last_number = 1;
		citizens[0].name = copy("Administrator");
		citizens[0].password = copy(password);
		citizens[0].email = copy("");
		citizens[0].comment = copy("Universe administrator");
		citizens[0].enabled = 1;
		citizen_count = 1;
	}
	initialized = 1;
	return RC_SUCCESS;
}

void aw_term(void)
{
	initialized = instance = logged_in = 0;
}

int aw_create(const char *domain, int port, void **handle)
{
	(void)domain;
	(void)port;
	if (!initialized)
		return RC_NOT_INITIALIZED;
	instance = 1;
	logged_in = 0;
	if (handle)
		*handle = &instance;
	return RC_SUCCESS;
}

int aw_destroy(void)
{
	if (!instance)
		return RC_NO_INSTANCE;
	instance = logged_in = 0;
	return RC_SUCCESS;
}

int aw_login(void)
{
	const char *password = getenv("AW_ADMIN_PASSWORD");
	if (!initialized)
		return RC_NOT_INITIALIZED;
	if (!instance)
		return RC_NO_INSTANCE;
	if (ints[AW_LOGIN_OWNER] != 1 || !password || strcmp(password, string_of(AW_LOGIN_PRIVILEGE_PASSWORD)) != 0)
		return RC_INVALID_PASSWORD;
	logged_in = 1;
	return RC_SUCCESS;
}

int aw_wait(int milliseconds)
{
	(void)milliseconds;
	return initialized ? RC_SUCCESS : RC_NOT_INITIALIZED;
}

int aw_int(int attribute)
{
	return attribute >= 0 && attribute < ATTRIBUTES ? ints[attribute] : 0;
}

int aw_int_set(int attribute, int value)
{
	if (!instance)
		return RC_NO_INSTANCE;
	if (attribute >= 0 && attribute < ATTRIBUTES)
		ints[attribute] = value;
	return RC_SUCCESS;
}

char *aw_string(int attribute)
{
	return (char *)(attribute >= 0 && attribute < ATTRIBUTES ? string_of(attribute) : "");
}

int aw_string_set(int attribute, const char *value)
{
	if (!instance)
		return RC_NO_INSTANCE;
	if (attribute >= 0 && attribute < ATTRIBUTES) {
		free(strings[attribute]);
		strings[attribute] = copy(value);
	}
	return RC_SUCCESS;
}

int aw_bool(int attribute)
{
	return aw_int(attribute) != 0;
}

int aw_bool_set(int attribute, int value)
{
	return aw_int_set(attribute, value != 0);
}

int aw_citizen_attributes_by_number(int number)
{
	citizen *c;
	int rc = check_citizen_call(number, &c);
	if (rc != RC_SUCCESS)
		return rc;
	ints[AW_CITIZEN_NUMBER] = c->number;
	aw_string_set(AW_CITIZEN_NAME, c->name);
	aw_string_set(AW_CITIZEN_PASSWORD, c->password);
	aw_string_set(AW_CITIZEN_EMAIL, c->email);
	aw_string_set(AW_CITIZEN_COMMENT, c->comment);
	ints[AW_CITIZEN_EXPIRATION_TIME] = c->expiration;
	ints[AW_CITIZEN_ENABLED] = c->enabled;
	return RC_SUCCESS;
}

int aw_citizen_add(void)
{
	int rc = check_login();
	if (rc == RC_SUCCESS)
		rc = check_citizen(0);
	if (rc != RC_SUCCESS)
		return rc;
	/* CitizenBuilder always asks for the next free number (AW_CITIZEN_NUMBER 0); numbers are not reused. */
	citizens = realloc(citizens, (citizen_count + 1) * sizeof(citizen));
	memset(&citizens[citizen_count], 0, sizeof(citizen));
	citizens[citizen_count].number = ints[AW_CITIZEN_NUMBER] = ++last_number;
	store(&citizens[citizen_count++]);
	return RC_SUCCESS;
}

int aw_citizen_change(void)
{
	citizen *c;
	int rc = check_citizen_call(ints[AW_CITIZEN_NUMBER], &c);
	if (rc == RC_SUCCESS)
		rc = check_citizen(c->number);
	if (rc == RC_SUCCESS)
		store(c);
	return rc;
}

int aw_citizen_delete(int number)
{
	citizen *c;
	int rc = check_citizen_call(number, &c);
	if (rc != RC_SUCCESS)
		return rc;
	release(c);
	*c = citizens[--citizen_count];
	return RC_SUCCESS;
}
