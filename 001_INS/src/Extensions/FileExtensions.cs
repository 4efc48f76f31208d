/*
 * Extension helpers for deleting files and directories and for short display paths. TryDelete
 * reports success as a bool and logs a Serilog warning instead of throwing, while
 * DeleteDirectoryContentsRecursively removes a tree bottom-up and skips files and subdirectories
 * it cannot delete. GetRelativePath joins the parent folder name and the item name.
 */
using Serilog;

namespace INS.Extensions;

public static class FileExtensions
{
    // delete operations
    public static bool TryDelete(this FileInfo file)
    {
        try
        {
            // A file that does not exist returns true, the same as a successful delete.
            if (file.Exists)
            {
                file.Delete();
            }

            return true;
        }
        catch (Exception exception)
        {
            Log.Warning(exception, "Cannot delete file [Path = {0}]", file.FullName);
            return false;
        }
    }
    public static bool TryDelete(this DirectoryInfo directory)
    {
        try
        {
            if (directory.Exists)
            {
                // The recursive delete removes everything inside; a missing directory also returns
                // true.
                directory.Delete(true);
            }

            return true;
        }
        catch (Exception exception)
        {
            Log.Warning(exception, "Cannot delete directory [Path = {0}]", directory.FullName);
            return false;
        }
    }
    public static void DeleteDirectoryContentsRecursively(this string directoryPath)
    {
        if (!Directory.Exists(directoryPath))
            return;

        // delete all files
        foreach (var filePath in Directory.GetFiles(directoryPath))
        {
            try
            {
                // A failure on one file is ignored so the remaining files are still attempted.
                File.Delete(filePath);
            }
            catch
            {
            }
        }

        // recursively process subdirectories
        foreach (var subDirPath in Directory.GetDirectories(directoryPath))
        {
            try
            {
                // The final non-recursive Directory.Delete throws if anything survived; in a
                // nested call the parent's catch swallows it, but at the top level it reaches the
                // caller.
                DeleteDirectoryContentsRecursively(subDirPath);
            }
            catch
            {
            }
        }

        // delete the now-empty directory
        Directory.Delete(directoryPath, false);
    }


    // info operations
    public static string GetRelativePath(this FileInfo file)
    {
        // Example: C:\a\b\c.txt gives "b/c.txt".
        return $"{Directory.GetParent(file.FullName)?.Name ?? "<NULL>"}/{file.Name}";
    }
    public static string GetRelativePath(this DirectoryInfo directory)
    {
        // For a drive root the parent is null, which gives "<NULL>/" followed by the root's name.
        return $"{Directory.GetParent(directory.FullName)?.Name ?? "<NULL>"}/{directory.Name}";
    }
}
