/*
 * Converts a prepared FastReport file to PDF from the command line: Main takes the input and
 * output paths from the arguments and passes them to ConvertFpxToPdf, which loads the report and
 * exports it, while any failure is reported on standard error with exit code 1.
 */
using System;
using System.IO;
using System.Runtime.Loader;
using FastReport;
using FastReport.Export.PdfSimple;

namespace FpxToPdfConverter
{
    class Program
    {
        static void Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("Использование: FpxToPdfConverter <input.fpx> [output.pdf]");
                Environment.Exit(1);
            }

            string inputFile = args[0];
            // Without a second argument the output sits beside the input, e.g. data/sales.fpx
            // becomes data/sales.pdf; only the last extension is replaced.
            string outputFile = args.Length > 1 ? args[1] : Path.ChangeExtension(inputFile, ".pdf");

            try
            {
                ConvertFpxToPdf(inputFile, outputFile);
            }
            catch (Exception ex)
            {
                // Exit code 1 covers both a missing file and any load or export failure; no
                // message is lost: it goes to standard error.
                Console.Error.WriteLine(ex.Message);
                Environment.Exit(1);
            }
        }

        static void ConvertFpxToPdf(string fpxFilePath, string pdfFilePath)
        {
            if (!File.Exists(fpxFilePath))
            {
                throw new FileNotFoundException($"Файл не найден: {fpxFilePath}");
            }

            using (Report report = new Report())
            {
                // LoadPrepared reads pages that are already built, so no data sources or report
                // run are needed before export.
                report.LoadPrepared(fpxFilePath);
                var pdfExport = new PDFSimpleExport();
                pdfExport.ShowProgress = false;
                pdfExport.Subject = "FastReport PDF Export";
                // For example, sales.fpx gives the PDF the title sales.
                pdfExport.Title = Path.GetFileNameWithoutExtension(fpxFilePath);
                report.Export(pdfExport, pdfFilePath);
            }

            Console.WriteLine($"Файл {fpxFilePath} успешно конвертирован в {pdfFilePath}");
        }
    }
}
