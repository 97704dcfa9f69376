# Stand-in for the NC machine (or a CAMM3) at the far end of the serial line. It is not a machine:
# it runs on the other end of a pseudo-terminal that socat makes (see nc-machine), appends every
# byte it receives to a file, and, when given a program file, sends that file once after a delay,
# as a machine does when its program is punched out.
import os, sys, threading, time

save, send, after = sys.argv[1], sys.argv[2] if len(sys.argv) > 2 else "", float(sys.argv[3]) if len(sys.argv) > 3 else 2.0

def punch():
    time.sleep(after)
    with open(send, "rb") as f:
        os.write(1, f.read().replace(b"\r\n", b"\n"))

if send:
    threading.Thread(target=punch, daemon=True).start()
with open(save, "ab", buffering=0) as out:
    while True:
        data = os.read(0, 4096)
        if not data:
            break
        out.write(data)
