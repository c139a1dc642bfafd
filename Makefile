# Builds the library, the native stand-in and the tests or the example, and runs them under Mono.
SHELL := /bin/bash
CONFIG ?= Debug
# The stand-in is built under the exact file name that Native.cs imports; the tests
# reach its StandIn_ exports through the link libstandin.so to that same file.
NATIVE_LIB := $(shell grep -o -m1 'DllImport."[^"]*"' src/Native.cs | cut -d'"' -f2)
NUGET_PACKAGES ?= $(HOME)/.nuget/packages
XUNIT_CONSOLE := $(NUGET_PACKAGES)/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
TEST_OUT := tests/ObmeVia.Tests/bin/$(CONFIG)/net48
EXAMPLE_OUT := examples/ObmeVia.Example/bin/$(CONFIG)/net48
STANDIN := stubs/native/standin.c

.PHONY: test example

test:
	dotnet build tests/ObmeVia.Tests -c $(CONFIG) -nologo -v q
	gcc -shared -fPIC -O2 -pthread -o $(TEST_OUT)/$(NATIVE_LIB) $(STANDIN)
	ln -sf $(NATIVE_LIB) $(TEST_OUT)/libstandin.so
	mono $(XUNIT_CONSOLE) $(TEST_OUT)/ObmeVia.Tests.dll -noshadow -parallel none | tee $(TEST_OUT)/xunit.log; \
	status=$${PIPESTATUS[0]}; \
	sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\),.*/\1 \2 \3/p' $(TEST_OUT)/xunit.log | \
	  awk '{ print "Tests: " ($$1 - $$3) " passed, " ($$2 + $$3) " failed" }'; \
	exit $$status

example:
	dotnet build examples/ObmeVia.Example -c $(CONFIG) -nologo -v q
	gcc -shared -fPIC -O2 -pthread -o $(EXAMPLE_OUT)/$(NATIVE_LIB) $(STANDIN)
	mono $(EXAMPLE_OUT)/ObmeVia.Example.exe
