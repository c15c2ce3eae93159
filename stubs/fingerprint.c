/*
 * 替身：指纹仪驱动 JZTDevDll.dll（FPIDevDetect、FPIFeature）和指纹比对服务 wlpkgcomm.dll
 * （FPIGetStatus、FPIFingerMatch）。这里没有设备，也没有比对服务器；构建时本文件编译成
 * libJZTDevDll.so 和 libwlpkgcomm.so 放在程序旁边，供 FingerPrint 通过 ImportDll 调用。
 *
 * 指纹仪上的手指：工作目录下 finger.txt 的内容（没有这个文件就是没有按手指）。
 * 登记的指纹：下面 enrolled 表里每个柜员一枚（100003 没有登记），比对就是与该柜员登记的那枚比较。
 */
#include <stdio.h>
#include <string.h>

static const char *enrolled[][2] = {
    {"100001", "FP-100001-A7K2"},
    {"100002", "FP-100002-Q9M4"},
    {"200001", "FP-200001-S5D1"},
};

/* 程序传来的柜员号是以 0 结尾的字符串 */
static const char *finger_of(const char *tlr)
{
    size_t i;
    if (!tlr) return NULL;
    for (i = 0; i < sizeof enrolled / sizeof enrolled[0]; i++) {
        if (strcmp(tlr, enrolled[i][0]) == 0)
            return enrolled[i][1];
    }
    return NULL;
}

/* 0：USB 指纹仪 */
int FPIDevDetect(void)
{
    return 0;
}

/* 读指纹仪上的手指，成功返回 0，没有手指返回 -1 */
int FPIFeature(int nPort, char *cpFeature, int *ipSize)
{
    FILE *f = fopen("finger.txt", "r");
    size_t n;
    if (!f) return -1;
    n = fread(cpFeature, 1, 1023, f);
    fclose(f);
    while (n > 0 && (cpFeature[n - 1] == '\n' || cpFeature[n - 1] == '\r'))
        n--;
    cpFeature[n] = 0;
    *ipSize = (int)n;
    return 0;
}

int FPIGetStatus(const char *cpSysCode, const char *cpOrgCode, const char *cpTlrCode, char *cpErrMsg)
{
    if (finger_of(cpTlrCode)) return 0;
    strcpy(cpErrMsg, "柜员未登记指纹");
    return -1;
}

int FPIFingerMatch(const char *cpSysCode, const char *cpOrgCode, const char *cpTlrCode,
                   const char *cpFpData, char *cpErrMsg)
{
    const char *finger = finger_of(cpTlrCode);
    if (!finger) {
        strcpy(cpErrMsg, "柜员未登记指纹");
        return -1;
    }
    if (!cpFpData || strcmp(cpFpData, finger) != 0) {
        strcpy(cpErrMsg, "指纹不符");
        return -2;
    }
    return 0;
}
