#!/usr/bin/env bash
# Starts the game-server stand-in on 127.0.0.1, runs the player (the boot screen to the Login
# scene) with this machine's folders as its settings, and stops the server after.
# Usage: ./start.sh [frames]   (30 frames a second; data kept in .run/ so a second start updates nothing)
set -euo pipefail
cd "$(dirname "$0")"
dotnet build player/Player.csproj -v q -nologo
dotnet build stubs/SfsServer/SfsServer.csproj -v q -nologo
dotnet stubs/SfsServer/bin/Debug/net10.0/SfsServer.dll --config stubs/SfsServer/server.ini &
server=$!
trap 'kill $server 2>/dev/null' EXIT
mkdir -p .run/data
export UNITY_STREAMING_ASSETS_PATH="$PWD/Assets/StreamingAssets"
export UNITY_PERSISTENT_DATA_PATH="$PWD/.run/data"
export UNITY_DATA_PATH="$PWD/.run"
export GAME_RESOURCE_URL="file://$PWD/ResourceServer/"
dotnet player/bin/Debug/net10.0/Player.dll "${1:-900}"
