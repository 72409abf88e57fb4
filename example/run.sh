#!/usr/bin/env bash
# Builds and runs the example on an image file, against moto_server: bash example/run.sh IMAGE
set -euo pipefail
image=$(realpath "$1")
cd "$(dirname "$0")"
dotnet build -c Release -nologo -v q
bash ../.ci/with-moto bash -c 'curl -s -X PUT "$AWS_ENDPOINT_URL/core-example" > /dev/null && mono bin/Release/net48/Example.exe "$0"' "$image"
