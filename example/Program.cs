// Scans the code given on the command line with the 2D scanner, on the stand-in terminal:
//   Example CODE [TYPE-NAME [TYPE-ID]]
using System;
using System.Runtime.InteropServices;
using PrineVio.net;

static class Program
{
    // The stand-in terminal's physical side: the code held in front of its scanners.
    [DllImport("AT570Lib.dll", CharSet = CharSet.Unicode)]
    static extern void Stub_ShowBarcode(string value, string typeName, string typeId);

    static int Main(string[] args)
    {
        if (args.Length < 1)
        {
            Console.Error.WriteLine("usage: Example CODE [TYPE-NAME [TYPE-ID]]");
            return 2;
        }
        CAT570Scan scan = new CAT570Scan();
        scan.AT2DMsgHandler += (msg, wParam, lParam) =>
            Console.WriteLine(lParam == 1
                ? "scanned " + scan.szBarValue + " (" + scan.szBarTypeName.TrimEnd('\0') + ", ID " + scan.szBarTypeID.TrimEnd('\0') + ")"
                : "nothing read");
        if (!scan.AT570_2D_Open())
            return 1;
        scan.AT570_2D_HWND();
        Stub_ShowBarcode(args[0], args.Length > 1 ? args[1] : "QR Code", args.Length > 2 ? args[2] : "Q");
        scan.AT570_2D_ScanStart();
        scan.AT570_2D_Close();
        return 0;
    }
}
