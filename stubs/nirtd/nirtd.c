/*
 * Stand-in for the vendor's native client library nirtd.dll and for the real-time statistics
 * server behind it, neither of which can be had here. It serves the calls that
 * Nirtdx/src/Nirtd.cs makes, from a "server" held in a text file: its path comes from the
 * environment variable NIRTD_DATA, else it is nirtd_server.txt in the working directory. The file
 * is read again by every call that asks the server, so an edit shows at the next call or stream
 * period. Its lines (README.md documents them):
 *   user <name> <password>
 *   name <column> <id> <last name>[|<first name>]
 *   row <table> <column>=<value> ...      value: digits = number, "text" = string, <text> = buffer,
 *                                         anything else = string; a column not given is 0
 * Built with gcc as nirtd.dll, which Mono loads for DllImport("nirtd.dll"). Like the real library it
 * writes a line with OutputDebugStringA (from kernel32.dll, the stand-in beside it) for each call.
 */
#include <errno.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define NIrtd_eOK 0
#define NIrtd_eINVALID_SERVER 60001
#define NIrtd_eINVALID_TABLE 60003
#define NIrtd_eINVALID_COLUMN 60004
#define NIrtd_eINVALID_USER 60006
#define NIrtd_eINVALID_PASSWORD 60007
#define NIrtd_eLOGOUT_FAILURE 60010
#define NIrtd_eINVALID_RATE 60011
#define NIrtd_eQUERY_NOT_NULL 60012
#define NIrtd_eQUERY_NULL 60013
#define NIrtd_eCONJUNCTION_NULL 60016
#define NIrtd_eNOT_LOGGED_IN 60019
#define NIrtd_eNO_ROW 60021
#define NIrtd_eNO_COLUMN 60022
#define NIrtd_eFREE_GROUP 60025
#define NIrtd_eNOT_KEY 60028
#define NIrtd_eKEYS_MIXED 60029
#define NIrtd_eNAME_NOT_FOUND 60030
#define NIrtd_eREMOVE_CACHE 60040
#define NIrtd_eINVALID_REGISTRATION 60044
#define NIrtd_eRECOVERY_TOO_LATE 60045
#define NIrtd_eSTART_RECOVERY 60046
#define NIrtd_eOK_RECOVERY 60047
#define NIrtd_eINVALID_VALUE 60049
#define NIrtd_eNOT_IN_CACHE 60050
#define NIrtd_eNULL_CALLBACK 60053
#define NIrtd_eCOMMS_FAILURE 60055
#define NIrtd_EQ 120

#define MAX_COLUMNS 64

typedef enum { NIrtd_eNumber, NIrtd_eString, NIrtd_eBuffer } NIrtd_enumType;

typedef struct { NIrtd_enumType type; uint32_t number; char *stringValue; } NIrtd_stValue;
typedef struct { char *first_name; char *last_name; } NIrtd_stName;
typedef struct { uint32_t numberofrows; uint32_t numberofcols; void *table; } NIrtd_stTable;
typedef struct { NIrtd_stTable deletedValues; NIrtd_stTable newValues; NIrtd_stTable deltaValues; } NIrtd_stTableGroup;

typedef uint32_t (*NIrtd_callback)(uint32_t returnCode, uint32_t requestId, NIrtd_stTableGroup *group, void *yourObj);

/* one value of the server: a number, or a string or buffer of len bytes */
typedef struct { NIrtd_enumType type; uint32_t number; char *text; uint32_t len; } value_t;

/* a row of a result table, its values in the order of the selected columns */
typedef struct { uint32_t cols; value_t *values; } row_t;
typedef struct { uint32_t rows; row_t *row; } table_t;

/* what the data file holds */
typedef struct { uint32_t column; value_t value; } cell_t;
typedef struct { uint32_t table; uint32_t cells; cell_t *cell; } data_row_t;
typedef struct { uint32_t column; char *id; char *last; char *first; } name_t;
typedef struct {
    uint32_t users, names, rows;
    char **user, **password;
    name_t *name;
    data_row_t *row;
} server_t;

typedef struct { uint32_t key; uint32_t conditions; char **value; } conjunction_t;
typedef struct {
    uint32_t table, cols;
    uint32_t col[MAX_COLUMNS];
    uint32_t conjunctions;
    conjunction_t *conjunction;
} query_t;

typedef struct stream {
    uint32_t id, rate;
    query_t *query;
    NIrtd_callback callback;
    void *yourObj;
    int stop;
    pthread_t thread;
    pthread_cond_t wake;
    struct stream *next;
} stream_t;

/* the one session of this process */
static struct {
    int loggedIn;
    uint32_t cached[8];
    uint32_t cachedCount;
    uint32_t names;
    name_t *name;
    stream_t *streams;
    uint32_t nextRequestId;
} session;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static uint32_t lastError = 0;
static uint32_t runningStreams = 0;

void OutputDebugStringA(const char *text);

/* one debug line for each call served */
static void trace(const char *call)
{
    char line[128];
    snprintf(line, sizeof(line), "nirtd: %s", call);
    OutputDebugStringA(line);
}

static uint32_t result(uint32_t code)
{
    if (code != NIrtd_eOK)
        lastError = code;
    return code;
}

/* ---- the data file ---- */

static char *dup_text(const char *text, size_t len)
{
    char *copy = malloc(len + 1);
    memcpy(copy, text, len);
    copy[len] = '\0';
    return copy;
}

static void parse_value(const char *text, value_t *value)
{
    size_t len = strlen(text);
    memset(value, 0, sizeof(*value));
    if (len >= 2 && text[0] == '"' && text[len - 1] == '"') {
        value->type = NIrtd_eString;
        value->text = dup_text(text + 1, len - 2);
        value->len = (uint32_t)(len - 2);
    } else if (len >= 2 && text[0] == '<' && text[len - 1] == '>') {
        value->type = NIrtd_eBuffer;
        value->text = dup_text(text + 1, len - 2);
        value->len = (uint32_t)(len - 2);
    } else if (len > 0 && strspn(text, "0123456789") == len) {
        value->type = NIrtd_eNumber;
        value->number = (uint32_t)strtoul(text, NULL, 10);
    } else {
        value->type = NIrtd_eString;
        value->text = dup_text(text, len);
        value->len = (uint32_t)len;
    }
}

static void free_name(name_t *name)
{
    free(name->id);
    free(name->last);
    free(name->first);
}

static void free_server(server_t *server)
{
    uint32_t i, j;
    if (server == NULL)
        return;
    for (i = 0; i < server->users; i++) {
        free(server->user[i]);
        free(server->password[i]);
    }
    for (i = 0; i < server->names; i++) {
        free_name(&server->name[i]);
    }
    for (i = 0; i < server->rows; i++) {
        for (j = 0; j < server->row[i].cells; j++)
            free(server->row[i].cell[j].value.text);
        free(server->row[i].cell);
    }
    free(server->user);
    free(server->password);
    free(server->name);
    free(server->row);
    free(server);
}

/* reads the data file, NULL when it can't be read */
static server_t *read_server(void)
{
    const char *path = getenv("NIRTD_DATA");
    char line[4096];
    FILE *file = fopen(path != NULL && *path != '\0' ? path : "nirtd_server.txt", "r");
    server_t *server;
    if (file == NULL)
        return NULL;
    server = calloc(1, sizeof(server_t));
    while (fgets(line, sizeof(line), file) != NULL) {
        char *save = NULL;
        char *word = strtok_r(line, " \t\r\n", &save);
        if (word == NULL || word[0] == '#')
            continue;
        if (strcmp(word, "user") == 0) {
            char *user = strtok_r(NULL, " \t\r\n", &save);
            char *password = strtok_r(NULL, " \t\r\n", &save);
            if (user == NULL)
                continue;
            server->user = realloc(server->user, (server->users + 1) * sizeof(char *));
            server->password = realloc(server->password, (server->users + 1) * sizeof(char *));
            server->user[server->users] = strdup(user);
            server->password[server->users] = strdup(password != NULL ? password : "");
            server->users++;
        } else if (strcmp(word, "name") == 0) {
            char *column = strtok_r(NULL, " \t\r\n", &save);
            char *id = strtok_r(NULL, " \t\r\n", &save);
            char *rest = strtok_r(NULL, "\r\n", &save);
            char *bar;
            name_t *name;
            if (column == NULL || id == NULL)
                continue;
            server->name = realloc(server->name, (server->names + 1) * sizeof(name_t));
            name = &server->name[server->names++];
            name->column = (uint32_t)strtoul(column, NULL, 10);
            name->id = strdup(id);
            if (rest == NULL)
                rest = "";
            bar = strchr(rest, '|');
            name->last = bar != NULL ? dup_text(rest, (size_t)(bar - rest)) : strdup(rest);
            name->first = strdup(bar != NULL ? bar + 1 : "");
        } else if (strcmp(word, "row") == 0) {
            char *table = strtok_r(NULL, " \t\r\n", &save);
            char *cell;
            data_row_t *row;
            if (table == NULL)
                continue;
            server->row = realloc(server->row, (server->rows + 1) * sizeof(data_row_t));
            row = &server->row[server->rows++];
            row->table = (uint32_t)strtoul(table, NULL, 10);
            row->cells = 0;
            row->cell = NULL;
            while ((cell = strtok_r(NULL, " \t\r\n", &save)) != NULL) {
                char *equal = strchr(cell, '=');
                if (equal == NULL)
                    continue;
                *equal = '\0';
                row->cell = realloc(row->cell, (row->cells + 1) * sizeof(cell_t));
                row->cell[row->cells].column = (uint32_t)strtoul(cell, NULL, 10);
                parse_value(equal + 1, &row->cell[row->cells].value);
                row->cells++;
            }
        }
    }
    fclose(file);
    return server;
}

/* ---- tables and columns ---- */

/* 0 application, 1 skillset, 2 agent, 3 nodal, 4 ivr, 5 route */
static int group_of_table(uint32_t table)
{
    return table >= 100 && table <= 111 ? (int)((table - 100) % 6) : -1;
}

static int group_of_column(uint32_t column)
{
    if ((column >= 130 && column <= 149) || column == 251)
        return 0;
    if ((column >= 150 && column <= 169) || (column >= 250 && column <= 259))
        return 1;
    if (column >= 170 && column <= 187)
        return 2;
    if (column >= 190 && column <= 196)
        return 3;
    if (column >= 210 && column <= 217)
        return 4;
    if (column >= 230 && column <= 232)
        return 5;
    return -1;
}

static const uint32_t keyColumn[6] = { 130, 150, 170, 190, 210, 230 };

static int is_name_column(uint32_t column)
{
    return column == 130 || column == 150 || column == 170 || column == 210 || column == 230;
}

/* the value as text, for keys and name ids */
static char *value_text(const value_t *value)
{
    char number[16];
    if (value->type == NIrtd_eNumber) {
        snprintf(number, sizeof(number), "%u", value->number);
        return strdup(number);
    }
    return dup_text(value->text != NULL ? value->text : "", value->len);
}

static char *stvalue_text(const NIrtd_stValue *value)
{
    value_t v;
    v.type = value->type;
    v.number = value->number;
    v.text = value->stringValue;
    v.len = value->type == NIrtd_eBuffer ? value->number : (value->stringValue != NULL ? (uint32_t)strlen(value->stringValue) : 0);
    return value_text(&v);
}

static const value_t *cell_value(const data_row_t *row, uint32_t column)
{
    static const value_t zero = { NIrtd_eNumber, 0, NULL, 0 };
    uint32_t i;
    for (i = 0; i < row->cells; i++)
        if (row->cell[i].column == column)
            return &row->cell[i].value;
    return &zero;
}

static void copy_value(value_t *to, const value_t *from)
{
    *to = *from;
    if (from->text != NULL)
        to->text = dup_text(from->text, from->len);
}

static int same_value(const value_t *a, const value_t *b)
{
    if (a->type != b->type)
        return 0;
    if (a->type == NIrtd_eNumber)
        return a->number == b->number;
    return a->len == b->len && memcmp(a->text, b->text, a->len) == 0;
}

/* a row matches when it meets all conditions of any one conjunction, or the query has none */
static int row_matches(const query_t *query, const data_row_t *row)
{
    uint32_t i, j;
    if (row->table != query->table)
        return 0;
    if (query->conjunctions == 0)
        return 1;
    for (i = 0; i < query->conjunctions; i++) {
        const conjunction_t *conjunction = &query->conjunction[i];
        char *key = value_text(cell_value(row, conjunction->key));
        int all = 1;
        for (j = 0; j < conjunction->conditions; j++)
            if (strcmp(key, conjunction->value[j]) != 0)
                all = 0;
        free(key);
        if (all)
            return 1;
    }
    return 0;
}

static void add_row(table_t *table, uint32_t cols, const value_t *values)
{
    uint32_t i;
    row_t *row;
    table->row = realloc(table->row, (table->rows + 1) * sizeof(row_t));
    row = &table->row[table->rows++];
    row->cols = cols;
    row->values = calloc(cols > 0 ? cols : 1, sizeof(value_t));
    for (i = 0; i < cols; i++)
        copy_value(&row->values[i], &values[i]);
}

static void free_table(table_t *table)
{
    uint32_t i, j;
    if (table == NULL)
        return;
    for (i = 0; i < table->rows; i++) {
        for (j = 0; j < table->row[i].cols; j++)
            free(table->row[i].values[j].text);
        free(table->row[i].values);
    }
    free(table->row);
    free(table);
}

/* the rows of the server that the query matches, with the selected columns in their order */
static table_t *select_rows(const query_t *query, const server_t *server)
{
    table_t *table = calloc(1, sizeof(table_t));
    value_t values[MAX_COLUMNS];
    uint32_t i, c;
    for (i = 0; i < server->rows; i++) {
        if (!row_matches(query, &server->row[i]))
            continue;
        for (c = 0; c < query->cols; c++)
            values[c] = *cell_value(&server->row[i], query->col[c]);
        add_row(table, query->cols, values);
    }
    return table;
}

static void set_table(NIrtd_stTable *st, table_t *table, uint32_t cols)
{
    st->numberofrows = table->rows;
    st->numberofcols = cols;
    st->table = table;
}

static NIrtd_stTableGroup *new_group(table_t *deleted, table_t *added, table_t *delta, uint32_t cols)
{
    NIrtd_stTableGroup *group = calloc(1, sizeof(NIrtd_stTableGroup));
    set_table(&group->deletedValues, deleted, 1);
    set_table(&group->newValues, added, cols);
    set_table(&group->deltaValues, delta, cols);
    return group;
}

static query_t *copy_query(const query_t *query)
{
    query_t *copy = malloc(sizeof(query_t));
    uint32_t i, j;
    *copy = *query;
    copy->conjunction = calloc(query->conjunctions + 1, sizeof(conjunction_t));
    for (i = 0; i < query->conjunctions; i++) {
        copy->conjunction[i] = query->conjunction[i];
        copy->conjunction[i].value = calloc(query->conjunction[i].conditions + 1, sizeof(char *));
        for (j = 0; j < query->conjunction[i].conditions; j++)
            copy->conjunction[i].value[j] = strdup(query->conjunction[i].value[j]);
    }
    return copy;
}

static void free_conjunction_values(conjunction_t *conjunction)
{
    uint32_t j;
    for (j = 0; j < conjunction->conditions; j++)
        free(conjunction->value[j]);
    free(conjunction->value);
}

static void free_query(query_t *query)
{
    uint32_t i;
    if (query == NULL)
        return;
    for (i = 0; i < query->conjunctions; i++)
        free_conjunction_values(&query->conjunction[i]);
    free(query->conjunction);
    free(query);
}

static int logged_in(void **authorization)
{
    return authorization != NULL && *authorization == (void *)&session && session.loggedIn;
}

/* ---- session ---- */

uint32_t NIrtd_login(void **authorization, const char *server, const char *user, const char *password)
{
    trace(__func__);
    server_t *data;
    uint32_t i, rc = NIrtd_eINVALID_USER;
    if (server == NULL || *server == '\0')
        return result(NIrtd_eINVALID_SERVER);
    data = read_server();
    if (data == NULL)
        return result(NIrtd_eCOMMS_FAILURE);
    for (i = 0; i < data->users; i++) {
        if (user != NULL && strcmp(data->user[i], user) == 0) {
            rc = password != NULL && strcmp(data->password[i], password) == 0 ? NIrtd_eOK : NIrtd_eINVALID_PASSWORD;
            break;
        }
    }
    free_server(data);
    if (rc == NIrtd_eOK) {
        pthread_mutex_lock(&lock);
        session.loggedIn = 1;
        *authorization = &session;
        pthread_mutex_unlock(&lock);
    }
    return result(rc);
}

static void clear_names(void)
{
    uint32_t i;
    for (i = 0; i < session.names; i++) {
        free_name(&session.name[i]);
    }
    free(session.name);
    session.name = NULL;
    session.names = 0;
}

static void end_stream(stream_t *stream);

uint32_t NIrtd_logout(void **authorization)
{
    trace(__func__);
    if (!logged_in(authorization))
        return result(NIrtd_eNOT_LOGGED_IN);
    while (session.streams != NULL) {
        stream_t *stream = session.streams;
        session.streams = stream->next;
        end_stream(stream);
    }
    pthread_mutex_lock(&lock);
    clear_names();
    session.cachedCount = 0;
    session.loggedIn = 0;
    *authorization = NULL;
    pthread_mutex_unlock(&lock);
    return NIrtd_eOK;
}

uint32_t NIrtd_setRecovery(uint32_t pullPlugTimeout, uint32_t wakeupGranularity)
{
    trace(__func__);
    (void)pullPlugTimeout;
    (void)wakeupGranularity;
    return result(runningStreams > 0 ? NIrtd_eRECOVERY_TOO_LATE : NIrtd_eOK);
}

uint32_t NIrtd_getFirstLowError(void)
{
    trace(__func__);
    return lastError;
}

/* ---- queries ---- */

uint32_t NIrtd_allocateQuery(void **query, uint32_t table)
{
    trace(__func__);
    query_t *q;
    if (group_of_table(table) < 0)
        return result(NIrtd_eINVALID_TABLE);
    if (*query != NULL)
        return result(NIrtd_eQUERY_NOT_NULL);
    q = calloc(1, sizeof(query_t));
    q->table = table;
    *query = q;
    return NIrtd_eOK;
}

uint32_t NIrtd_freeQuery(void **query)
{
    trace(__func__);
    free_query(*query);
    *query = NULL;
    return NIrtd_eOK;
}

uint32_t NIrtd_selectColumn(void **query, uint32_t column)
{
    trace(__func__);
    query_t *q = *query;
    if (q == NULL)
        return result(NIrtd_eQUERY_NULL);
    if (group_of_column(column) != group_of_table(q->table) || q->cols == MAX_COLUMNS)
        return result(NIrtd_eINVALID_COLUMN);
    q->col[q->cols++] = column;
    return NIrtd_eOK;
}

uint32_t NIrtd_allocateConjunction(void **conjunction)
{
    trace(__func__);
    *conjunction = calloc(1, sizeof(conjunction_t));
    return NIrtd_eOK;
}

uint32_t NIrtd_freeConjunction(void **conjunction)
{
    trace(__func__);
    if (*conjunction != NULL) {
        free_conjunction_values(*conjunction);
        free(*conjunction);
    }
    *conjunction = NULL;
    return NIrtd_eOK;
}

uint32_t NIrtd_addCondition(void **conjunction, uint32_t column, uint32_t oper, NIrtd_stValue *value)
{
    trace(__func__);
    conjunction_t *c = *conjunction;
    int group = group_of_column(column);
    if (c == NULL)
        return result(NIrtd_eCONJUNCTION_NULL);
    if (oper != NIrtd_EQ)
        return result(NIrtd_eINVALID_VALUE);
    if (group < 0 || keyColumn[group] != column)
        return result(NIrtd_eNOT_KEY);
    if (c->conditions > 0 && c->key != column)
        return result(NIrtd_eKEYS_MIXED);
    c->key = column;
    c->value = realloc(c->value, (c->conditions + 1) * sizeof(char *));
    c->value[c->conditions++] = stvalue_text(value);
    return NIrtd_eOK;
}

uint32_t NIrtd_addConjunction(void **query, void **conjunction)
{
    trace(__func__);
    query_t *q = *query;
    conjunction_t *c = *conjunction;
    conjunction_t *copy;
    uint32_t j;
    if (q == NULL)
        return result(NIrtd_eQUERY_NULL);
    if (c == NULL)
        return result(NIrtd_eCONJUNCTION_NULL);
    if (c->conditions > 0 && group_of_column(c->key) != group_of_table(q->table))
        return result(NIrtd_eNOT_KEY);
    q->conjunction = realloc(q->conjunction, (q->conjunctions + 1) * sizeof(conjunction_t));
    copy = &q->conjunction[q->conjunctions++];
    *copy = *c;
    copy->value = calloc(c->conditions + 1, sizeof(char *));
    for (j = 0; j < c->conditions; j++)
        copy->value[j] = strdup(c->value[j]);
    return NIrtd_eOK;
}

/* ---- data ---- */

uint32_t NIrtd_singleDataRequest(NIrtd_stTableGroup **tableGroup, void **authorization, void **query)
{
    trace(__func__);
    server_t *server;
    query_t *q;
    if (!logged_in(authorization))
        return result(NIrtd_eNOT_LOGGED_IN);
    q = *query;
    if (q == NULL)
        return result(NIrtd_eQUERY_NULL);
    server = read_server();
    if (server == NULL)
        return result(NIrtd_eCOMMS_FAILURE);
    *tableGroup = new_group(calloc(1, sizeof(table_t)), select_rows(q, server), calloc(1, sizeof(table_t)), q->cols);
    free_server(server);
    return NIrtd_eOK;
}

uint32_t NIrtd_freeTableGroup(NIrtd_stTableGroup *tableGroup)
{
    trace(__func__);
    if (tableGroup == NULL)
        return result(NIrtd_eFREE_GROUP);
    free_table(tableGroup->deletedValues.table);
    free_table(tableGroup->newValues.table);
    free_table(tableGroup->deltaValues.table);
    free(tableGroup);
    return NIrtd_eOK;
}

static const row_t *find_row(const table_t *table, const char *key)
{
    uint32_t i;
    for (i = 0; i < table->rows; i++) {
        char *text = value_text(&table->row[i].values[0]);
        int same = strcmp(text, key) == 0;
        free(text);
        if (same)
            return &table->row[i];
    }
    return NULL;
}

/* sleeps one period; returns 1 when the stream is to stop */
static int wait_period(stream_t *stream)
{
    struct timespec until;
    int stop;
    clock_gettime(CLOCK_REALTIME, &until);
    until.tv_sec += stream->rate / 1000;
    until.tv_nsec += (long)(stream->rate % 1000) * 1000000L;
    if (until.tv_nsec >= 1000000000L) {
        until.tv_sec++;
        until.tv_nsec -= 1000000000L;
    }
    pthread_mutex_lock(&lock);
    while (!stream->stop && pthread_cond_timedwait(&stream->wake, &lock, &until) != ETIMEDOUT)
        ;
    stop = stream->stop;
    pthread_mutex_unlock(&lock);
    return stop;
}

/* the stream's thread: each period reads the server and calls back with what changed */
static void *stream_thread(void *arg)
{
    stream_t *stream = arg;
    table_t *last = NULL;
    int lost = 0;
    do {
        server_t *server = read_server();
        table_t *now, *added, *deleted, *delta;
        uint32_t i, cols = stream->query->cols;
        if (server == NULL) {
            if (!lost)
                stream->callback(NIrtd_eSTART_RECOVERY, stream->id, NULL, stream->yourObj);
            lost = 1;
            continue;
        }
        if (lost)
            stream->callback(NIrtd_eOK_RECOVERY, stream->id, NULL, stream->yourObj);
        lost = 0;
        now = select_rows(stream->query, server);
        free_server(server);
        added = calloc(1, sizeof(table_t));
        deleted = calloc(1, sizeof(table_t));
        delta = calloc(1, sizeof(table_t));
        for (i = 0; i < now->rows; i++) {
            const row_t *before;
            char *key;
            uint32_t c;
            if (last == NULL) {
                add_row(added, cols, now->row[i].values);
                continue;
            }
            if (cols == 0)
                continue;
            key = value_text(&now->row[i].values[0]);
            before = find_row(last, key);
            free(key);
            if (before == NULL) {
                add_row(added, cols, now->row[i].values);
                continue;
            }
            for (c = 0; c < cols; c++) {
                if (!same_value(&before->values[c], &now->row[i].values[c])) {
                    add_row(delta, cols, now->row[i].values);
                    break;
                }
            }
        }
        for (i = 0; last != NULL && cols > 0 && i < last->rows; i++) {
            char *key = value_text(&last->row[i].values[0]);
            if (find_row(now, key) == NULL)
                add_row(deleted, 1, last->row[i].values);
            free(key);
        }
        free_table(last);
        last = now;
        stream->callback(NIrtd_eOK, stream->id, new_group(deleted, added, delta, cols), stream->yourObj);
    } while (!wait_period(stream));
    free_table(last);
    return NULL;
}

uint32_t NIrtd_startDataStream(void **authorization, void **query, uint32_t updateRate, NIrtd_callback callbackPointer, void **yourPointer, uint32_t *requestId)
{
    trace(__func__);
    stream_t *stream;
    if (!logged_in(authorization))
        return result(NIrtd_eNOT_LOGGED_IN);
    if (updateRate == 0)
        return result(NIrtd_eINVALID_RATE);
    if (*query == NULL)
        return result(NIrtd_eQUERY_NULL);
    if (callbackPointer == NULL)
        return result(NIrtd_eNULL_CALLBACK);
    stream = calloc(1, sizeof(stream_t));
    stream->id = ++session.nextRequestId;
    stream->rate = updateRate;
    stream->query = copy_query(*query);
    stream->callback = callbackPointer;
    stream->yourObj = yourPointer != NULL ? *yourPointer : NULL;
    pthread_cond_init(&stream->wake, NULL);
    pthread_mutex_lock(&lock);
    stream->next = session.streams;
    session.streams = stream;
    runningStreams++;
    pthread_mutex_unlock(&lock);
    *requestId = stream->id;
    pthread_create(&stream->thread, NULL, stream_thread, stream);
    return NIrtd_eOK;
}

/* stops the stream's thread and waits for it to end */
static void end_stream(stream_t *stream)
{
    pthread_mutex_lock(&lock);
    stream->stop = 1;
    pthread_cond_signal(&stream->wake);
    pthread_mutex_unlock(&lock);
    pthread_join(stream->thread, NULL);
    pthread_cond_destroy(&stream->wake);
    free_query(stream->query);
    free(stream);
    pthread_mutex_lock(&lock);
    runningStreams--;
    pthread_mutex_unlock(&lock);
}

uint32_t NIrtd_stopDataStream(void **authorization, uint32_t requestId)
{
    trace(__func__);
    stream_t **link;
    if (!logged_in(authorization))
        return result(NIrtd_eNOT_LOGGED_IN);
    for (link = &session.streams; *link != NULL; link = &(*link)->next) {
        if ((*link)->id == requestId) {
            stream_t *stream = *link;
            *link = stream->next;
            end_stream(stream);
            return NIrtd_eOK;
        }
    }
    return result(NIrtd_eINVALID_REGISTRATION);
}

/* ---- rows and values ---- */

uint32_t NIrtd_allocateRow(void **row, NIrtd_stTable *table, uint32_t index)
{
    trace(__func__);
    table_t *t = table->table;
    if (t == NULL || index >= t->rows || index >= table->numberofrows)
        return result(NIrtd_eNO_ROW);
    *row = &t->row[index];
    return NIrtd_eOK;
}

/* a row handle points into its table, so freeing it only clears the handle */
uint32_t NIrtd_freeRow(void **row)
{
    trace(__func__);
    *row = NULL;
    return NIrtd_eOK;
}

uint32_t NIrtd_allocateValue(NIrtd_stValue *value)
{
    trace(__func__);
    value->type = NIrtd_eNumber;
    value->number = 0;
    value->stringValue = NULL;
    return NIrtd_eOK;
}

void NIrtd_freeValue(NIrtd_stValue *value)
{
    trace(__func__);
    if (value->type != NIrtd_eNumber)
        free(value->stringValue);
    value->stringValue = NULL;
}

uint32_t NIrtd_getCol(NIrtd_stValue *value, void **row, uint32_t index)
{
    trace(__func__);
    row_t *r = *row;
    const value_t *v;
    if (r == NULL)
        return result(NIrtd_eNO_ROW);
    if (index >= r->cols)
        return result(NIrtd_eNO_COLUMN);
    v = &r->values[index];
    value->type = v->type;
    value->number = v->type == NIrtd_eBuffer ? v->len : v->number;
    value->stringValue = v->type == NIrtd_eNumber ? NULL : dup_text(v->text, v->len);
    return NIrtd_eOK;
}

/* ---- names ---- */

static void load_names(const server_t *server, uint32_t column)
{
    uint32_t i;
    for (i = 0; i < server->names; i++) {
        name_t *name;
        if (server->name[i].column != column)
            continue;
        session.name = realloc(session.name, (session.names + 1) * sizeof(name_t));
        name = &session.name[session.names++];
        name->column = column;
        name->id = strdup(server->name[i].id);
        name->last = strdup(server->name[i].last);
        name->first = strdup(server->name[i].first);
    }
}

static int is_cached(uint32_t column)
{
    uint32_t i;
    for (i = 0; i < session.cachedCount; i++)
        if (session.cached[i] == column)
            return 1;
    return 0;
}

uint32_t NIrtd_getNameCacheforDataColumn(void **authorization, uint32_t column)
{
    trace(__func__);
    server_t *server;
    if (!logged_in(authorization))
        return result(NIrtd_eNOT_LOGGED_IN);
    if (!is_name_column(column))
        return result(NIrtd_eINVALID_VALUE);
    server = read_server();
    if (server == NULL)
        return result(NIrtd_eCOMMS_FAILURE);
    pthread_mutex_lock(&lock);
    if (!is_cached(column)) {
        session.cached[session.cachedCount++] = column;
        load_names(server, column);
    }
    pthread_mutex_unlock(&lock);
    free_server(server);
    return NIrtd_eOK;
}

uint32_t NIrtd_removeNameCacheforDataColumn(void **authorization, uint32_t column)
{
    trace(__func__);
    uint32_t i, kept = 0;
    if (!logged_in(authorization))
        return result(NIrtd_eNOT_LOGGED_IN);
    pthread_mutex_lock(&lock);
    if (!is_cached(column)) {
        pthread_mutex_unlock(&lock);
        return result(NIrtd_eREMOVE_CACHE);
    }
    for (i = 0; i < session.cachedCount; i++)
        if (session.cached[i] != column)
            session.cached[kept++] = session.cached[i];
    session.cachedCount = kept;
    for (i = 0, kept = 0; i < session.names; i++) {
        if (session.name[i].column == column) {
            free_name(&session.name[i]);
        } else {
            session.name[kept++] = session.name[i];
        }
    }
    session.names = kept;
    pthread_mutex_unlock(&lock);
    return NIrtd_eOK;
}

uint32_t NIrtd_refreshNameCache(void **authorization)
{
    trace(__func__);
    server_t *server;
    uint32_t i;
    if (!logged_in(authorization))
        return result(NIrtd_eNOT_LOGGED_IN);
    server = read_server();
    if (server == NULL)
        return result(NIrtd_eCOMMS_FAILURE);
    pthread_mutex_lock(&lock);
    clear_names();
    for (i = 0; i < session.cachedCount; i++)
        load_names(server, session.cached[i]);
    pthread_mutex_unlock(&lock);
    free_server(server);
    return NIrtd_eOK;
}

uint32_t NIrtd_allocateName(NIrtd_stName *name)
{
    trace(__func__);
    name->first_name = NULL;
    name->last_name = NULL;
    return NIrtd_eOK;
}

uint32_t NIrtd_freeName(NIrtd_stName *name)
{
    trace(__func__);
    free(name->first_name);
    free(name->last_name);
    name->first_name = NULL;
    name->last_name = NULL;
    return NIrtd_eOK;
}

static uint32_t find_name(const name_t *names, uint32_t count, uint32_t column, NIrtd_stValue *value, NIrtd_stName *name)
{
    char *id = stvalue_text(value);
    uint32_t i, rc = NIrtd_eNAME_NOT_FOUND;
    for (i = 0; i < count; i++) {
        if (names[i].column == column && strcmp(names[i].id, id) == 0) {
            name->first_name = strdup(names[i].first);
            name->last_name = strdup(names[i].last);
            rc = NIrtd_eOK;
            break;
        }
    }
    free(id);
    return result(rc);
}

uint32_t NIrtd_getName(void **authorization, uint32_t column, NIrtd_stValue *value, NIrtd_stName *name)
{
    trace(__func__);
    uint32_t rc;
    if (!logged_in(authorization))
        return result(NIrtd_eNOT_LOGGED_IN);
    pthread_mutex_lock(&lock);
    rc = is_cached(column) ? find_name(session.name, session.names, column, value, name) : result(NIrtd_eNOT_IN_CACHE);
    pthread_mutex_unlock(&lock);
    return rc;
}

uint32_t NIrtd_getFailedName(void **authorization, uint32_t column, NIrtd_stValue *value, NIrtd_stName *name)
{
    trace(__func__);
    server_t *server;
    uint32_t rc;
    if (!logged_in(authorization))
        return result(NIrtd_eNOT_LOGGED_IN);
    if (!is_name_column(column))
        return result(NIrtd_eINVALID_VALUE);
    server = read_server();
    if (server == NULL)
        return result(NIrtd_eCOMMS_FAILURE);
    rc = find_name(server->name, server->names, column, value, name);
    free_server(server);
    return rc;
}

/* ---- agent state ---- */

void NIrtd_interpAgentState(uint32_t returnedAgentState, uint32_t *ngccCallState, uint32_t *dnOutCallState, uint32_t *dnInCallState,
                            uint32_t *nacdCallState, uint32_t *acdCallState, uint32_t *walkawayState)
{
    trace(__func__);
    *ngccCallState = returnedAgentState & 0x00000FFF;
    *dnOutCallState = returnedAgentState & 0x0000F000;
    *dnInCallState = returnedAgentState & 0x000F0000;
    *nacdCallState = returnedAgentState & 0x00F00000;
    *acdCallState = returnedAgentState & 0x0F000000;
    *walkawayState = returnedAgentState & 0xF0000000;
}
