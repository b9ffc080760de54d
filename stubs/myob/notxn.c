/*
 * Stand-in for MYOB's ODBC transaction handling: a SQLite extension, loaded by the DSN's LoadExt,
 * whose authorizer ignores BEGIN, COMMIT, ROLLBACK and END TRANSACTION. Each import row is then
 * applied when it is inserted, and "END TRANSACTION", Commit and Rollback succeed as MYOB's do.
 */
#include <sqlite3ext.h>
SQLITE_EXTENSION_INIT1

static int ignore_transactions(void *unused, int action, const char *a, const char *b, const char *c, const char *d)
{
    return action == SQLITE_TRANSACTION ? SQLITE_IGNORE : SQLITE_OK;
}

int sqlite3_extension_init(sqlite3 *db, char **error, const sqlite3_api_routines *api)
{
    SQLITE_EXTENSION_INIT2(api);
    return sqlite3_set_authorizer(db, ignore_transactions, 0);
}
