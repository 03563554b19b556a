/*
 * Analyses a presentation on a separate task and reports the outcome as a status instead of
 * throwing. The document name is mapped to a local path first. The file is then analysed against
 * the installed font names, and its linked media and external links are checked against a
 * missing-link tracker. The caller owns that tracker and passes it back in on later calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Valmeria.CloudFiles;
using Valmeria.SharedCore;
using Valmeria.SlidewiseCore;
using Valmeria.SharedAddIn;

namespace PowerPointAddIn
{
    internal class Analyser
    {
        /// <summary>
        /// The missingLinks tracker is created here on first use with the settings'
        /// MissingFilesTimeout and returned through ref, so that later calls reuse it.
        /// </summary>
        public static Task<AnalysisResult> AnalysePresentationAsync(CloudFileMapper mapper, string fullName, IEnumerable<string> installedFontNames, SlidewiseSettings settings, ref MissingLinkSources missingLinks)
        {
            int fileTimeout = settings.MissingFilesTimeout;
            // The font names are copied into a list on the calling thread, so the task never
            // enumerates the caller's sequence later.
            var installedFontNamesList = installedFontNames.ToList();
            if (missingLinks == null)
            {
                missingLinks = new MissingLinkSources(fileTimeout);
            }
            // A ref parameter cannot be captured by a lambda, so the task uses this local copy of
            // the same object.
            var localMissingLinks = missingLinks;

            return Task<AnalysisResult>.Factory.StartNew(() =>
                {
                    Valmeria.SlidewiseCore.PresentationFile result = null;
                    AddInStatus status;
                    Exception error = null;
                    try
                    {
                        //Return the full file path from, for instance, Microsoft Teams or SharePoint ugly URLs
                        string localFullName = mapper.GetLocalPath(fullName);

                        //path is unavailable, such as if file hasn't downloaded locally
                        if (!settings.SuppressCheckForUnsyncedFile && !ZetaLongPaths.ZlpIOHelper.FileExists(localFullName))
                        {
                            // A missing local file is reported as unsynced without analysing it,
                            // unless SuppressCheckForUnsyncedFile is set.
                            status = AddInStatus.Unsynced;
                        }
                        else
                        {
                            result = Valmeria.SlidewiseCore.PresentationFile.Analyse(
                                localFullName, new FileOpener(), installedFontNamesList);
                            // Union drops links that appear in both sequences, so each is checked
                            // once.
                            localMissingLinks.Check(result.LinkedMediaObjects.Cast<IExternalLink>().Union(result.ExternalLinks));
                            status = AddInStatus.Ok;
                        }
                    }
                    catch (InvalidFileFormatException) { status = AddInStatus.UnsupportedFile; }
                    catch (CloudFileMapperException) { status = AddInStatus.FileFetch; }
                    catch (DirectoryNotFoundException) { status = AddInStatus.FileFetch; }
                    catch (Exception ex)
                    {
                        // Only unexpected exceptions are kept. The mapped cases above become a
                        // status alone, with a null Error.
                        error = ex;
                        status = AddInStatus.Error;
                    }
                    // Doc is null unless Analyse returned. If Check then throws, Doc is set while
                    // Status is Error.
                    return new AnalysisResult(result, status, error);
                });
        }
    }

    /// <summary>
    /// Immutable carrier for the document, status and exception produced by
    /// AnalysePresentationAsync.
    /// </summary>
    internal class AnalysisResult
    {
        internal AnalysisResult(PresentationFile doc, AddInStatus status, Exception error)
        {
            Doc = doc;
            Status = status;
            Error = error;
        }

        public readonly PresentationFile Doc;
        public readonly AddInStatus Status;
        public readonly Exception Error;
    }
}
