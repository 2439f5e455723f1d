/* Stand-in for the cloud upload service program Office2ClouldService.exe, which is not part of
   this project. It only stays running until it is ended, so that ServiceMonitor can start it and
   find it by name; the real service's sign-in and upload are not rebuilt. */
#include <unistd.h>

int main(void)
{
    for (;;)
    {
        pause();
    }
}
