#!/bin/sh
# Stand-in for the vendor's SetPrpMode.exe and SetHsrMode.exe (this one script under both names):
# sets the GPIO data of board $1, the card at SMBus address 0x58 + $1, in the card stand-in's
# state file beside it to the PRP pattern FF or the HSR pattern FC, so the card reports that mode.
case "$(basename "$0")" in
    SetHsrMode.exe) data=FC ;;
    *) data=FF ;;
esac
state="$(dirname "$0")/mxgpio.state"
slave=$(printf '%X' $((0x58 + $1)))
sed -i "/^gpio $slave /d" "$state" 2>/dev/null
echo "gpio $slave $data" >> "$state"
