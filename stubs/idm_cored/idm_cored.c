/*
 * Stand-in for the maker's native core idm_cored.dll, which can't be had here. It holds the four
 * exports that IDM_App's Logs calls and writes the log to idm_cored.log in the working directory.
 * Built as a shared object named idm_cored.dll, so the DllImport finds it as it stands.
 */
#include <stdio.h>

static FILE *logFile;

/* Opens the log for appending; returns whether it could. */
int LogInitialize(void)
{
    if (logFile == NULL)
    {
        logFile = fopen("idm_cored.log", "a");
    }
    return logFile != NULL;
}

static void LogLine(const char *level, const char *text)
{
    if (logFile != NULL)
    {
        fprintf(logFile, "[%s] %s\n", level, text);
        fflush(logFile);
    }
}

void LogInfo(const char *text)
{
    LogLine("INFO", text);
}

void LogError(const char *text)
{
    LogLine("ERROR", text);
}

/* Closes the log. */
void LogShutdown(void)
{
    if (logFile != NULL)
    {
        fclose(logFile);
        logFile = NULL;
    }
}
