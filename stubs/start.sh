#!/usr/bin/env bash
# Builds everything, starts the two stand-ins (the integrator's service and the local e-signature
# API), then the program from its own folder; the stand-ins stop when the program closes.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build elbelia.slnx
export MONO_IOMAP=all
mono stubs/IntegratorService/bin/Debug/net48/IntegratorService.exe < /dev/null &
service=$!
mono stubs/ESignApi/bin/Debug/net48/ESignApi.exe < /dev/null &
esignapi=$!
trap 'kill $service $esignapi 2>/dev/null' EXIT
sleep 3
cd elbelia.form.ui32/bin/Debug/net48
mono elbelia.form.ui32.exe
