# Builds CitizenBuilder, the stand-in for the Active Worlds SDK (stubs/aw, as libaw.so beside the exe and
# beside the tests) and the tests; `make test` runs the tests, `make run` the program, both under Mono.
NUGET_PACKAGES ?= $(HOME)/.nuget/packages
XUNIT = $(NUGET_PACKAGES)/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
PROGRAM = src/CitizenBuilderCS/bin/Debug/net48
TESTS = tests/CitizenBuilder.Tests/bin/Debug/net48

build:
	dotnet build tests/CitizenBuilder.Tests
	gcc -shared -fPIC -Wall -o $(PROGRAM)/libaw.so stubs/aw/aw.c
	cp $(PROGRAM)/libaw.so $(TESTS)/

test: build
	mono $(XUNIT) $(TESTS)/CitizenBuilder.Tests.dll -parallel none -noshadow

run: build
	mono $(PROGRAM)/CitizenBuilder.exe

.PHONY: build test run
