/*
 * Stand-in for libfootr, the scanner's native processing library, which can't be had here.
 * footprocessing() takes the newest frame in Infile (under the working folder) and writes it as
 * Outfile/HeatMap.jpg: a copy of the frame stands in for the heat map the real library draws.
 */
#include <dirent.h>
#include <stdio.h>
#include <string.h>
#include <sys/stat.h>

void footprocessing(void)
{
    DIR *dir = opendir("Infile");
    struct dirent *entry;
    struct stat st;
    char path[4096], newest[4096] = "";
    struct timespec newest_time = {0, 0};

    if (dir == NULL)
        return;
    while ((entry = readdir(dir)) != NULL) {
        snprintf(path, sizeof path, "Infile/%s", entry->d_name);
        if (stat(path, &st) != 0 || !S_ISREG(st.st_mode))
            continue;
        if (newest[0] == '\0' || st.st_mtim.tv_sec > newest_time.tv_sec
            || (st.st_mtim.tv_sec == newest_time.tv_sec && st.st_mtim.tv_nsec >= newest_time.tv_nsec)) {
            newest_time = st.st_mtim;
            strcpy(newest, path);
        }
    }
    closedir(dir);
    if (newest[0] == '\0')
        return;

    FILE *in = fopen(newest, "rb");
    FILE *out = fopen("Outfile/HeatMap.jpg", "wb");
    char buffer[8192];
    size_t n;
    if (in != NULL && out != NULL)
        while ((n = fread(buffer, 1, sizeof buffer, in)) > 0)
            fwrite(buffer, 1, n, out);
    if (in != NULL)
        fclose(in);
    if (out != NULL)
        fclose(out);
}
