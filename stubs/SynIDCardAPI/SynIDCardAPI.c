/*
 * Stand-in for SynIDCardAPI.dll, the driver of the ID-card reader (a device) that
 * Hr_EmpSingle's 刷卡 button calls through DllImport. The device and its driver can't be had
 * here: this plain native library exports the functions the button calls and answers as a
 * reader with no card on it, so the button runs and reports that no card could be read.
 * Mono finds it as libSynIDCardAPI.so on LD_LIBRARY_PATH (or beside the exe; the tests load
 * the program from a shadow copy, so they need LD_LIBRARY_PATH). From the repository root:
 *   gcc -shared -fPIC -o stubs/SynIDCardAPI/libSynIDCardAPI.so stubs/SynIDCardAPI/SynIDCardAPI.c
 *   export LD_LIBRARY_PATH="$PWD/stubs/SynIDCardAPI${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
 */

/* a reader on USB port 1001 (above 1000: the button goes on to read a card) */
int Syn_FindReader(void) { return 1001; }

int Syn_GetCOMBaud(int iPort, unsigned int *puiBaudRate) { return -1; }

int Syn_OpenPort(int iPort) { return 0; }

int Syn_SetMaxRFByte(int iPort, unsigned char ucByte, int iIfOpen) { return 0; }

/* no card: finding, selecting and reading fail, and nothing is written */
int Syn_StartFindIDCard(int iPort, unsigned char *pucIIN, int iIfOpen) { return -1; }

int Syn_SelectIDCard(int iPort, unsigned char *pucSN, int iIfOpen) { return -1; }

int Syn_ReadMsg(int iPortID, int iIfOpen, void *pIDCardData) { return -1; }

int Syn_ClosePort(int iPort) { return 0; }
