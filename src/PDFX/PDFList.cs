/*
 * Keeps the PDFEntry objects for the PDF files in CurrentFolder, with running page and error
 * totals and a stack of removed entries for undo. Each batch method walks the list in order, calls
 * the matching PDFEntry edit and adjusts TotalPages by the pages added or removed; the first
 * failure is rethrown as a PdfException naming the file, and files before it stay changed. The two
 * report methods write CSV files into CurrentFolder and return their paths.
 */
using PDFXHelper.Properties;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PDFXHelper
{
  internal class PDFList
  {
    internal Stack<PDFUndo> undoStack = new Stack<PDFUndo>();
    internal SortableList<PDFEntry> pdfList;

    internal PDFList() => this.pdfList = new SortableList<PDFEntry>();

    internal int TotalPDFs => this.pdfList.Count;

    internal int TotalPages { get; set; }

    internal int TotalErrors { get; set; }

    internal void Load(IProgress<int> progress)
    {
      this.TotalPages = 0;
      this.TotalErrors = 0;
      this.pdfList.Clear();
      this.undoStack.Clear();
      // Only non-hidden files whose extension is .pdf in any letter case are loaded, sorted by
      // name.
      IEnumerable<FileInfo> files = new DirectoryInfo(Settings.Default.CurrentFolder).GetFiles().Where(f => f.Extension.ToLower() == ".pdf" && (f.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden).OrderBy(f => f.Name);
      foreach (FileInfo file in files)
      {
        PDFEntry pdfEntry = new PDFEntry(file);
        pdfEntry.Check();
        this.pdfList.Add(pdfEntry);
        this.TotalPages += pdfEntry.PageCount;
        if (pdfEntry.Error != string.Empty)
          ++this.TotalErrors;
        // Progress is the share of files loaded so far: with 4 files it reports 25, 50, 75 and
        // 100.
        int percent = this.pdfList.Count * 100 / files.Count();
        progress.Report(percent);
      }
    }

    internal string GeneratePageCountReport()
    {
      int fileNumber = 0;
      string destFileName = string.Empty;
      try
      {
        string tempFileName = Path.GetTempFileName();
        // The temp file supplies a unique name; moving it into CurrentFolder with a .csv extension
        // creates the report there.
        destFileName = Settings.Default.CurrentFolder + Path.GetFileNameWithoutExtension(tempFileName) + ".csv";
        File.Move(tempFileName, destFileName);
        StreamWriter streamWriter = new StreamWriter(destFileName, false);
        streamWriter.WriteLine("No., File Name, First, Last, Pages, Page Sizes, Error");
        int firstPage = 0;
        int lastPage = 0;
        fileNumber = 1;
        foreach (PDFEntry pdf in this.pdfList)
        {
          int pageCount = pdf.PageCount;
          // Page ranges run on across files as if they were joined: 3 pages then 5 pages give 1-3
          // and 4-8.
          firstPage = lastPage + 1;
          lastPage += pageCount;
          streamWriter.WriteLine("{0},\"{1}\",{2},{3},{4},\"{5}\",\"{6}\"", fileNumber++, pdf.FileName, firstPage, lastPage, pageCount, pdf.PageSizes, pdf.Error);
        }
        streamWriter.Close();
      }
      catch (Exception ex)
      {
        throw new PdfException(string.Format("Generating report failed at {0}", fileNumber), ex);
      }
      return destFileName;
    }

    internal string GeneratePageSizeReport()
    {
      string destFileName = string.Empty;
      try
      {
        string tempFileName = Path.GetTempFileName();
        destFileName = Settings.Default.CurrentFolder + Path.GetFileNameWithoutExtension(tempFileName) + ".csv";
        File.Move(tempFileName, destFileName);
        StreamWriter streamWriter = new StreamWriter(destFileName, false);
        streamWriter.WriteLine("File Name, First, Last, Bottom, Left, Width, Height, Rotation");
        foreach (PDFEntry pdf in this.pdfList)
        {
          foreach (PDFEntry.PageGroup pg in pdf.PageGroupList)
          {
            // Positions and sizes are divided by 72 to report inches; rotation stays in degrees.
            streamWriter.WriteLine("\"{0}\",{1},{2},{3},{4},{5},{6},{7}", pdf.FileName, pg.fromPage, pg.toPage, pg.boxY / 72f, pg.boxX / 72f, pg.boxW / 72f, pg.boxH / 72f, pg.boxR);
          }
        }
        streamWriter.Close();
      }
      catch (Exception ex)
      {
        throw new PdfException("Generating report failed", ex);
      }
      return destFileName;
    }

    internal void Equalize(
      bool rotatePortrait,
      bool centerSmaller,
      bool cropLarger,
      float maxCrop,
      bool shrinkOther)
    {
      foreach (PDFEntry pdf in this.pdfList)
      {
        pdf.Equalize(rotatePortrait, centerSmaller, cropLarger, maxCrop, shrinkOther);
        // Check rebuilds the page groups and size names from the rewritten file.
        pdf.Check();
      }
    }

    internal void Serialize(bool addSerial, bool removeExisting, int startNum)
    {
      int serial = startNum;
      foreach (PDFEntry pdf in this.pdfList)
      {
        string fileName = pdf.FileName;
        string destFileName = fileName;
        // Strips a leading serial of three digits with a positive value and a dash, so
        // "007-Report.pdf" becomes "Report.pdf"; with addSerial and startNum 12 it then becomes
        // "012-Report.pdf".
        if (removeExisting && Functions.toInt(fileName.Substring(0, 3)) > 0 && fileName.Substring(3, 1) == "-")
          destFileName = destFileName.Substring(4);
        if (addSerial)
        {
          destFileName = serial.ToString("000-") + destFileName;
          ++serial;
        }
        if (destFileName != fileName)
        {
          try
          {
            pdf.Rename(destFileName);
          }
          catch (Exception ex)
          {
            throw new PdfException("Serializing failed at " + pdf.FileName, ex);
          }
        }
      }
    }

    internal void MakeEven(int pagesPer, bool doubleSided)
    {
      int pageMultiple = doubleSided ? pagesPer * 2 : pagesPer;
      foreach (PDFEntry pdf in this.pdfList)
      {
        if (pdf.PageCount % pageMultiple > 0)
        {
          try
          {
            // With pagesPer 2 and doubleSided the multiple is 4, so a 7-page file gets 4 - 7 % 4 =
            // 1 page.
            int howMany = pageMultiple - pdf.PageCount % pageMultiple;
            pdf.AppendPages(howMany);
            this.TotalPages += howMany;
          }
          catch (Exception ex)
          {
            throw new PdfException("Evening pages failed at " + pdf.FileName, ex);
          }
        }
      }
    }

    internal void TrimPages(string trimWhat)
    {
      foreach (PDFEntry pdf in this.pdfList)
      {
        // Files with fewer than two pages are never trimmed, so no file is left empty.
        if (pdf.PageCount >= 2)
        {
          try
          {
            if (trimWhat == "first" && pdf.PageCount > 1)
              this.TotalPages -= pdf.TrimFirst();
            if (trimWhat == "last" && pdf.PageCount > 1)
              this.TotalPages -= pdf.TrimLast();
          }
          catch (Exception ex)
          {
            throw new PdfException("Trimming pages failed at " + pdf.FileName, ex);
          }
        }
      }
    }

    internal void InsertSlipsheets(int startNumber)
    {
      int numberToStamp = startNumber;
      int added = 0;
      foreach (PDFEntry pdf in this.pdfList)
      {
        try
        {
          added += pdf.InsertSlipsheet(numberToStamp);
          // The stamped number advances once per file, whatever the number of pages added.
          ++numberToStamp;
        }
        catch (Exception ex)
        {
          throw new PdfException("Generating slipsheets failed at " + pdf.FileName, ex);
        }
      }
      this.TotalPages += added;
    }

    internal void Remove(int item)
    {
      PDFEntry pdfEntry = this.pdfList[item];
      this.TotalPages -= pdfEntry.PageCount;
      if (pdfEntry.Error != string.Empty)
        --this.TotalErrors;
      // The row is saved so UndoRemoval puts the entry back in the same place; undoing in reverse
      // order restores every row even after several removals.
      this.undoStack.Push(new PDFUndo()
      {
        row = item,
        thePDF = this.pdfList[item]
      });
      this.pdfList.RemoveAt(item);
    }

    internal PDFEntry UndoRemoval()
    {
      // Returns null when there is nothing to undo.
      if (this.undoStack.Count <= 0)
        return null;
      PDFUndo pdfUndo = this.undoStack.Pop();
      this.TotalPages += pdfUndo.thePDF.PageCount;
      if (pdfUndo.thePDF.Error != string.Empty)
        ++this.TotalErrors;
      this.pdfList.Insert(pdfUndo.row, pdfUndo.thePDF);
      return pdfUndo.thePDF;
    }

    internal struct PDFUndo
    {
      internal int row { get; set; }

      internal PDFEntry thePDF { get; set; }
    }
  }
}
