/* Stand-in for the Windows API's winmm wave-out volume: the volume (left channel in the low 16
 * bits, right in the high) is kept for the process, full at start. Built into libwinmm.so. */
static unsigned int volume = 0xFFFFFFFFu;

int waveOutGetVolume(void *hwo, unsigned int *dwVolume) { *dwVolume = volume; return 0; }

int waveOutSetVolume(void *hwo, unsigned int dwVolume) { volume = dwVolume; return 0; }
