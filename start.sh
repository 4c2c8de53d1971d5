#!/usr/bin/env bash
# Starts one program of the suite under Mono, the way its user starts it:
#   ./start.sh DorteRo
#   ./start.sh WelvaNia [UserName Password delaySeconds "userRootDir" "sharedDir" parentPid]
#   ./start.sh MarketMonitor UserName Password optionsNeedUpgrade parentPid "adventPath" "sharingDir" currentTicker
#   ./start.sh SolbeTix parentPid UserName Password "sharedDir" excel97 single|double customVars historyDate
# It lays out the install tree in install/ (the programs' folder ZRS51 beside Inputs, Output,
# PAReport, Ports, EVVAREN, Temp, PSImport, ZRSReport and the portfolio and pitch-book folders), copies the built programs there and runs the program with
# MONO_IOMAP=all, under Xvfb when there is no display, after starting the data server stand-in.
# Build first with ./build.sh.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
root="$PWD/install"
bin="$root/ZRS51"
mkdir -p "$bin" "$root"/{Inputs,Output,PAReport,Ports,EVVAREN,Temp,BELRIVEX_UserData,BELRIVEX_DorveraData,DorveraPitchBooks,LocalPitchBooks,PSImport,ZRSReport}
for out in DorteRo/bin/Debug/net48 WelvaNia/bin/Debug/net48 SolbeTix/bin/Debug/net48 PrisaDex/bin/Debug/net48; do
    [ -d "$out" ] && cp -r "$out"/. "$bin"/
done
# DorteRo's home page view and its user variables template.
mkdir -p "$root/DorveraCustomViews"
cp DorteRo/bin/Debug/DorveraCustomViews/MyTopView.vws "$root/DorveraCustomViews/"
cp -n DorteRo/bin/Debug/Inputs/userVAR.csv "$root/Inputs/"
cp DorteRo/bin/Debug/Inputs/DefaultMFMainChart.temp "$root/Inputs/"
# The programs DorteRo starts from its folder that are not in this suite (the starter tools, the update
# program, and Excel.exe, which SolbeTix's Custom Variables starts by name through the shell, found in the
# working folder): the recording stand-in stubs/CommonRules under each name; each start goes to <name>.log there.
for name in Screening ModelExpress ra40 Tse40 Pa40 ZLINK UpgUtility Excel; do
    cp stubs/CommonRules/bin/Debug/net48/CommonRules.exe "$bin/$name.exe"
done
# DorteRo's Export Data To Excel starts the same Excel as EXCEL.EXE (names are case-sensitive here); its starts go to Excel.log too.
ln -sf Excel.exe "$bin/EXCEL.EXE"

# The data server stand-in (stubs/DataServer) on 127.0.0.1:8089, which the programs' settings point at.
if ! (exec 3<>/dev/tcp/127.0.0.1/8089) 2>/dev/null; then
    mono stubs/DataServer/bin/Debug/net48/DataServer.exe --port 8089 > "$root/DataServer.log" 2>&1 &
    sleep 1
fi

program="$1"; shift
case "$program" in
    DorteRo) exe=ZRS51.exe ;;
    WelvaNia) exe=WelvaNia.exe ;;
    SolbeTix) exe=SolbeTix.exe ;;
    MarketMonitor) exe=LANSARO51MarketMonitor.exe ;;
    *) echo "unknown program: $program" >&2; exit 2 ;;
esac

cd "$bin"
if [ -z "${DISPLAY:-}" ]; then
    exec xvfb-run -a -s "-screen 0 1280x1024x24" mono "$exe" "$@"
fi
exec mono "$exe" "$@"
