/*
 * Stand-in for the vendor's PRPSupervisionFrame.exe, the helper that the service starts with the
 * card count to send the PRP supervision frames: here it sends nothing and runs until it is killed.
 */
#include <unistd.h>

int main(void)
{
    for (;;)
        pause();
}
