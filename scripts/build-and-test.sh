#!/usr/bin/env bash
# The README's one command: setup, build, and every test (forms under Xvfb).
set -euo pipefail
cd "$(dirname "$0")/.."
scripts/setup.sh
export MONO_IOMAP=all
dotnet build FenbenixSolviVel.slnx
xvfb-run -a dotnet test FenbenixSolviVel.slnx --no-build
