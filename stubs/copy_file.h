/* Stand-in helper shared by the fault stand-ins: copies inputFile into an open result file. */
#ifndef COPY_FILE_H
#define COPY_FILE_H

#include <stdio.h>

/* Opens inputFile and resultFile and copies the one into the other. Returns the result file,
   left open and ending on a new line, or NULL when either can't be opened. */
static FILE *copy_file(const char *inputFile, const char *resultFile)
{
    FILE *in = fopen(inputFile, "rb");
    if (in == NULL)
        return NULL;
    FILE *out = fopen(resultFile, "wb");
    if (out == NULL) {
        fclose(in);
        return NULL;
    }
    int c, last = '\n';
    while ((c = fgetc(in)) != EOF)
        fputc(last = c, out);
    if (last != '\n')
        fputc('\n', out);
    fclose(in);
    return out;
}

#endif
