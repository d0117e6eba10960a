/*
 * Runs the converter as a separate dotnet process and checks its exit code and, for valid input,
 * the PDF written beside that input.
 */
using System.Diagnostics;
using System.IO;
using UglyToad.PdfPig;
using Xunit;

namespace FpxToPdfConverter.Tests
{
    public class ProgramTests
    {
        static int Run(string args)
        {
            Process process = Process.Start("dotnet", "FpxToPdfConverter.dll " + args);
            process.WaitForExit();
            return process.ExitCode;
        }

        [Fact]
        public void ConvertsTwoPagesBesideInput()
        {
            // The second page is empty, so a page count of 2 shows that empty pages still become
            // PDF pages.
            File.WriteAllText("a.fpx", "<preparedreport><pages><page><o Text='Отчёт' Left='9' Top='9'/></page><page/></pages></preparedreport>");
            Assert.Equal(0, Run("a.fpx"));
            PdfDocument pdf = PdfDocument.Open("a.pdf");
            Assert.Equal(2, pdf.NumberOfPages);
            Assert.Equal("Отчёт", pdf.GetPage(1).Text);
            Assert.Equal("a", pdf.Information.Title);
        }

        /// <summary>
        /// An empty argument list and a nonexistent input file must both give exit code 1.
        /// </summary>
        [Theory]
        [InlineData("")]
        [InlineData("missing.fpx")]
        public void FailsWithExitCode1(string args)
        {
            Assert.Equal(1, Run(args));
        }
    }
}
