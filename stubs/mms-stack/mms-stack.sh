#!/bin/sh
# Stand-in for the mms-stack service, which polls the Redbox devices over SNMP and answers the
# configuration utility on /mxhsrprp/host with messages "index,code,parameter" on
# /mxhsrprp/result. It contacts no device: Set<X> keeps the value in a file under its own folder,
# Get<X> answers with it, and RefreshAllDevCnt sends, for each kept "address:index" entry, that
# entry, status, mode and links up, and 18 counters that grow by one on each RefreshAllDevCnt.
broker=127.0.0.1
data="${MMS_STACK_DATA:-$HOME/.mms-stack}"
mkdir -p "$data"
counters="CntTxA CntTxB CntTxC CntErrWrongLanA CntErrWrongLanB CntErrWrongLanC CntRxA CntRxB CntRxC
 CntErrRxA CntErrRxB CntErrRxC CntDupA CntDupB CntDupC"

mosquitto_sub -h "$broker" -t /mxhsrprp/host | while IFS=, read -r index code parameter; do
    case "$code" in
    Set*)
        printf '%s' "$parameter" > "$data/${code#Set}"
        if [ "$code" = SetIPs ]; then
            echo "0,NodeCnt,$(tr ',' '\n' < "$data/IPs" | grep -c .)"
        fi ;;
    Get*)
        echo "0,$code,$(cat "$data/${code#Get}" 2>/dev/null)" ;;
    RefreshAllDevCnt)
        count=$(($(cat "$data/count" 2>/dev/null || echo 0) + 1))
        echo "$count" > "$data/count"
        n=0
        for entry in $(tr ',' ' ' < "$data/IPs" 2>/dev/null); do
            n=$((n + 1))
            echo "$n,IPAddr,${entry%%:*}"
            echo "$n,IfIdx,${entry##*:}"
            for c in Status PrpMode LinkStsA LinkStsB; do echo "$n,$c,1"; done
            for c in $counters; do echo "$n,$c,$count"; done
        done ;;
    esac | mosquitto_pub -h "$broker" -t /mxhsrprp/result -l
done
