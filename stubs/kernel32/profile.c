/*
 * Stand-in for the two Windows INI calls of kernel32 that IniFileIO declares
 * (GetPrivateProfileString, WritePrivateProfileString), for Mono on Linux.
 * Strings come as char* (IniFileIO declares no CharSet, so Mono hands them over as UTF-8).
 * Sections and keys are matched without regard to case; values are trimmed.
 */
#include <ctype.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

/* trims blanks and line ends at both sides, in place */
static char *trim(char *s)
{
	char *end;
	while (isspace((unsigned char)*s))
		s++;
	end = s + strlen(s);
	while (end > s && isspace((unsigned char)end[-1]))
		*--end = '\0';
	return s;
}

/* name of a "[section]" line, or NULL */
static char *section_of(char *line)
{
	char *s = trim(line), *close;
	if (*s != '[' || (close = strchr(s, ']')) == NULL)
		return NULL;
	*close = '\0';
	return trim(s + 1);
}

/* splits "key=value" at '='; NULL for comments and other lines */
static char *key_of(char *line, char **value)
{
	char *s = trim(line), *eq;
	if (*s == ';' || *s == '#' || (eq = strchr(s, '=')) == NULL)
		return NULL;
	*eq = '\0';
	*value = trim(eq + 1);
	return trim(s);
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
	char *retVal, int size, const char *filePath)
{
	char line[4096], *value = NULL, *name;
	const char *result = def ? def : "";
	int in_section = 0, len;
	FILE *f = fopen(filePath, "r");

	if (f != NULL) {
		while (fgets(line, sizeof line, f) != NULL) {
			if ((unsigned char)line[0] == 0xEF && (unsigned char)line[1] == 0xBB && (unsigned char)line[2] == 0xBF)
				memmove(line, line + 3, strlen(line + 3) + 1);
			if ((name = section_of(line)) != NULL) {
				in_section = strcasecmp(name, section) == 0;
			} else if (in_section && (name = key_of(line, &value)) != NULL && strcasecmp(name, key) == 0) {
				len = strlen(value);
				if (len >= 2 && (value[0] == '"' || value[0] == '\'') && value[len - 1] == value[0]) {
					value[len - 1] = '\0';
					value++;
				}
				result = value;
				break;
			}
		}
		fclose(f);
	}
	if (size <= 0)
		return 0;
	len = strlen(result);
	if (len > size - 1)
		len = size - 1;
	memcpy(retVal, result, len);
	retVal[len] = '\0';
	return len;
}

/* sets key=val in [section], adding the section or key where missing; returns 1, or 0 on failure */
int64_t WritePrivateProfileString(const char *section, const char *key, const char *val,
	const char *filePath)
{
	char line[4096], copy[4096], *name, *value;
	char *out = NULL;
	size_t out_len = 0;
	int in_section = 0, section_seen = 0, done = 0;
	FILE *f = fopen(filePath, "r"), *mem = open_memstream(&out, &out_len);

	if (mem == NULL)
		return 0;
	while (f != NULL && fgets(line, sizeof line, f) != NULL) {
		strcpy(copy, line);
		if ((name = section_of(copy)) != NULL) {
			if (in_section && !done) {
				fprintf(mem, "%s=%s\n", key, val);
				done = 1;
			}
			in_section = strcasecmp(name, section) == 0;
			section_seen |= in_section;
		} else if (in_section && !done && (name = key_of(copy, &value)) != NULL && strcasecmp(name, key) == 0) {
			fprintf(mem, "%s=%s\n", key, val);
			done = 1;
			continue;
		}
		fputs(line, mem);
		if (line[strlen(line) - 1] != '\n')
			fputc('\n', mem);
	}
	if (f != NULL)
		fclose(f);
	if (!done) {
		if (!section_seen)
			fprintf(mem, "[%s]\n", section);
		fprintf(mem, "%s=%s\n", key, val);
	}
	fclose(mem);
	f = fopen(filePath, "w");
	if (f == NULL) {
		free(out);
		return 0;
	}
	fwrite(out, 1, out_len, f);
	fclose(f);
	free(out);
	return 1;
}
