MCS = mcs -sdk:4.8 -r:System.Windows.Forms -r:System.Drawing
SRC = src/*.cs stubs/*.cs

bin/ListViewBackground.exe: $(SRC)
	mkdir -p bin
	$(MCS) -out:$@ $(SRC)

test: bin/ListViewBackground.exe
	$(MCS) -main:ListViewBackground.Test -out:bin/Test.exe $(SRC) tests/*.cs
	xvfb-run -a mono bin/Test.exe

.PHONY: test
