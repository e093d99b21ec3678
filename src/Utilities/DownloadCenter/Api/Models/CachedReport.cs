/*
 * Row model for the download center. It maps to CachedReportRequest by matching names. When mapped
 * from CachedReportResponse, FileSize is filled after mapping from the file at OutputPath, and
 * Downloadable records whether that file could be read.
 */
using System;
using AutoMapper;
using IO = System.IO;
using Brinofen.Foundation.Services.Contracts.Requests;
using Brinofen.Foundation.Services.Contracts.Responses;
using Brinofen.Services.Shared;

namespace Brinofen.Web.UI.Areas.Utilities.DownloadCenter.Api.Models
{
    public class CachedReport : IConfigureAutoMapping
    {
        public int Id { get; set; }
        public string Report { get; set; }
        public string Title { get; set; }
        public DateTime DateGenerated { get; set; }
        public long UserId { get; set; }
        public long StatusId { get; set; }
        public long TypeId { get; set; }
        public string OutputPath { get; set; }

        public string FileName { get; set; }
        public string UserName { get; set; }
        public long? FileSize { get; set; }
        public DateTime? LastDownloadDate { get; set; }
        public string LastUserName { get; set; }
        public int UseCount { get; set; }
        public bool Downloadable { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<CachedReport, CachedReportRequest>();

            config.CreateMap<CachedReportResponse, CachedReport>()
                .ForMember(x => x.FileSize, opt =>
                {
                    // FileSize is ignored here so that only the AfterMap step sets it.
                    opt.Ignore();
                })
                .AfterMap((src, dst) =>
                {
                    // Any exception, such as a missing file or a null or bad path, leaves FileSize
                    // null and Downloadable false.
                    try
                    {
                        IO.FileInfo fileInfo = new IO.FileInfo(src.OutputPath);
                        // Sizes are shown in whole KB rounded down, but any non-empty file up to
                        // 1024 bytes shows 1. E.g. 300 bytes gives 1, 1500 gives 1, 2560 gives 2,
                        // and an empty file gives 0.
                        if (fileInfo.Length > 0 && fileInfo.Length <= 1024)
                        {
                            dst.FileSize = 1;
                        }
                        else
                        {
                            dst.FileSize = fileInfo.Length / 1024;
                        }
                        dst.Downloadable = true;                    
                    }
                    catch
                    {
                        dst.FileSize = null;
                        dst.Downloadable = false;
                    }
                });
        }
    }
}
