/*
 * Stores and reads report templates with their parameters and columns through the data context
 * that ReportBaseClass supplies. AddUpdateReportTemplate upserts a template by ReportId and
 * replaces its child parameter and field rows wholesale. The read methods project stored rows into
 * ReportTemplateEntity objects. GetReport is the only reader that also fills ReportFields and
 * ReportParameters, and GetReportBySystemDefinedId resolves a SystemDefinedId to a ReportId before
 * handing off to it. Each public method opens its own context with InitDataEntity inside a using
 * block, so the context is disposed on every return path.
 */
namespace RenneLia.Reports.BAL.ReportBuilderBL
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    using RenneLia.BusinessLayer;
    using RenneLia.DAL.ReportData.ReportEntities;
    using ReportBuilder.Entities;

    /// <summary>
    /// Business operations over report templates; it relies on the inherited InitDataEntity,
    /// DataEntity and SaveChanges members for all data access.
    /// </summary>
    public class ReportBuilderOperations : ReportBaseClass
    {
        #region [Add Update Operations]

        /// <summary>
        /// Inserts or updates one template and its children in a single SaveChanges call, returning
        /// the stored ReportId, or Guid.Empty when the argument is null and nothing is written.
        /// </summary>
        public Guid AddUpdateReportTemplate(ReportTemplateEntity reportTemplateEntity)
        {

            using (this.InitDataEntity())
            {
                if (reportTemplateEntity != null)
                {
                    // Looks up an existing row by the caller's ReportId; when none matches,
                    // including a caller passing Guid.Empty, a new row is created below.
                    ReportTemplate dataObject = this.DataEntity.ReportTemplates.Where(w => w.ReportId == reportTemplateEntity.ReportId).FirstOrDefault();
                    if (dataObject == null)
                    {
                        // A new row gets a freshly generated ReportId rather than the one passed
                        // in, so callers must use the returned id to refer to the saved template
                        // afterwards.
                        dataObject = new ReportTemplate() { ReportId = Guid.NewGuid() };
                        this.DataEntity.ReportTemplates.Add(dataObject);
                    }

                    // Every scalar is overwritten from the entity on both insert and update;
                    // IsSystemDefined is not in this list, so this method leaves that column as it
                    // is.
                    dataObject.Heading = reportTemplateEntity.Heading;
                    dataObject.IsActive = reportTemplateEntity.IsActive;
                    dataObject.IsLandscape = reportTemplateEntity.IsLandscape;
                    dataObject.LeftMargin = reportTemplateEntity.LeftMargin;
                    dataObject.LongDescription = reportTemplateEntity.LongDescription;
                    // The paper size enum is stored as its short value, and GetReport casts it
                    // back the same way.
                    dataObject.PaperId = (short)reportTemplateEntity.PaperSizeEnum;
                    dataObject.PrintColumnLines = reportTemplateEntity.PrintColumnLines;
                    dataObject.PrintDateTime = reportTemplateEntity.PrintDateTime;
                    dataObject.PrintPageNumber = reportTemplateEntity.PrintPageNumber;
                    dataObject.RepeatHeaderOnPage = reportTemplateEntity.RepeatHeaderOnPage;
                    dataObject.ReportName = reportTemplateEntity.ReportName;
                    dataObject.SqlQuery = reportTemplateEntity.SqlQuery;
                    dataObject.SubHeading = reportTemplateEntity.SubHeading;
                    dataObject.TopMargin = reportTemplateEntity.TopMargin;
                    dataObject.SystemDefinedId = reportTemplateEntity.SystemDefinedId;

                    // Save the Report Parameter

                    if (reportTemplateEntity.ReportParameters != null)
                    {
                        // A null ReportParameters list leaves stored parameters untouched, while
                        // an empty list deletes them all and adds none.
                        if (dataObject.ReportParameters != null)
                        {
                            // ToList snapshots the children first, so removing them from the set
                            // does not change the collection being enumerated.
                            foreach (ReportParameter objDataObject in dataObject.ReportParameters.ToList()) this.DataEntity.ReportParameters.Remove(objDataObject);
                        }

                        // Sequences are renumbered from 1 in the order of the incoming Sequence
                        // values, so gaps and starting values are not kept: inputs 5, 2, 9 are
                        // stored as 1, 2, 3 in the order 2, 5, 9.
                        short sequence = 0;
                        foreach (ReportParameterEntity item in reportTemplateEntity.ReportParameters.OrderBy(o => o.Sequence))
                        {
                            sequence++;
                            // Each parameter is inserted as a new row with a new ParameterId, so
                            // parameter ids change on every save.
                            this.DataEntity.ReportParameters.Add(new ReportParameter()
                            {
                                AllowNull = item.AllowNull,
                                DafaultValue = item.DafaultValue,
                                DataTypeId = item.DataTypeId,
                                DisplayOnUI = item.DisplayOnUI,
                                ParameterId = Guid.NewGuid(),
                                ParameterName = item.ParameterName,
                                Query = item.Query,
                                ReportId = dataObject.ReportId,
                                Sequence = sequence,
                            });
                        }
                    }
                    
                    // Save the Report Columns
                    if (reportTemplateEntity.ReportFields != null)
                    {
                        // The same replace rule as parameters applies: null keeps the stored
                        // fields and an empty list removes them all.
                        if (dataObject.ReportFields != null)
                        {
                            // A snapshot taken before the removals lets the loop delete rows
                            // without altering the collection it walks.
                            foreach (ReportField objDataObject in dataObject.ReportFields.ToList()) this.DataEntity.ReportFields.Remove(objDataObject);
                        }

                        // Fields keep the caller's DisplayOrder unchanged and are inserted in list
                        // order with new FieldIds; unlike parameters, no renumbering takes place.
                        foreach (ReportFieldEntity item in reportTemplateEntity.ReportFields)
                        {
                            // The aggregation enum is stored as a short, and GetReport reads it
                            // back by casting to GrounByTypeEnum.
                            this.DataEntity.ReportFields.Add(new ReportField()
                            {
                                AggregationType = (short)item.AggregationTypeEnum,
                                DisplayCaption = item.DisplayCaption,
                                DisplayOnReport = item.DisplayOnReport,
                                DisplayOrder = item.DisplayOrder,
                                FieldId = Guid.NewGuid(),
                                FieldName = item.FieldName,
                                Format = item.Format,
                                GroupBy = item.GroupBy,
                                IsBold = item.IsBold,
                                IsRightAlign = item.IsRightAlign,
                                OrderBy = item.OrderBy,
                                ReportId = dataObject.ReportId,
                                ShowTotal = item.ShowTotal,
                                Width = item.Width
                            });
                        }
                    }

                    // One SaveChanges commits the template change, the deletions and the
                    // insertions together; it receives the current method's reflection info.
                    this.SaveChanges(MethodBase.GetCurrentMethod());
                    return dataObject.ReportId;
                }

                // Reached only for a null argument, before any query or save runs.
                return Guid.Empty;
            }
        }


        #endregion

        #region [Get Report Template]

        /// <summary>
        /// Gets the report by SD id.
        /// </summary>
        /// <param name="systemDefinedId">The SD id.</param>
        /// <returns>Returns the Report Template for the Given System Defined Id.</returns>
        public ReportTemplateEntity GetReportBySystemDefinedId(int systemDefinedId)
        {
            // The context opened here stays open while GetReport, called below, opens its own.
            using (this.InitDataEntity())
            {
                // FirstOrDefault with no ordering means that if several templates share a
                // SystemDefinedId, which one is chosen depends on the query's result order.
                ReportTemplate dataObject = this.DataEntity.ReportTemplates.Where(w => w.SystemDefinedId == systemDefinedId).FirstOrDefault();
                
                if (dataObject != null)
                {
                    // The template is loaded again by ReportId so this method returns the same
                    // shape as GetReport, with fields and parameters filled.
                    return this.GetReport(dataObject.ReportId);
                }

                // An unknown SystemDefinedId yields null rather than an exception.
                return null;
            }
        }


        /// <summary>
        /// Gets the report.
        /// </summary>
        /// <param name="reportId">The report id.</param>
        /// <returns>Returns the Report Template for the Given Report Id.</returns>
        public ReportTemplateEntity GetReport(Guid reportId)
        {
            // Builds the full template: the header via projection, then the field and parameter
            // lists in two more queries.
            using (this.InitDataEntity())
            {
                // SingleOrDefault returns null when no row has this ReportId and throws if more
                // than one does.
                ReportTemplateEntity reportEntity =
                    this.DataEntity.ReportTemplates.Where(w => w.ReportId == reportId).Select(
                    s => new ReportTemplateEntity()
                        {
                            Heading = s.Heading,
                            ReportName = s.ReportName,
                            IsActive = s.IsActive,
                            IsLandscape = s.IsLandscape,
                            IsSystemDefined = s.IsSystemDefined,
                            LeftMargin = s.LeftMargin,
                            LongDescription = s.LongDescription,
                            PaperSizeEnum = (ReportPaperSizeEnum)s.PaperId,
                            PrintColumnLines = s.PrintColumnLines,
                            PrintDateTime = s.PrintDateTime,
                            PrintPageNumber = s.PrintPageNumber,
                            RepeatHeaderOnPage = s.RepeatHeaderOnPage,
                            ReportId = s.ReportId,
                            SqlQuery = s.SqlQuery,
                            SubHeading = s.SubHeading,
                            SystemDefinedId = s.SystemDefinedId,
                            TopMargin = s.TopMargin,
                        }).SingleOrDefault();

                // Child lists are queried only when the template exists, so a null result never
                // carries fields or parameters.
                if (reportEntity != null)
                {
                    // Report Fields
                    reportEntity.ReportFields = this.DataEntity.ReportFields.Where(w => w.ReportId == reportId)
                        .Select(item => new ReportFieldEntity()
                        {
                            AggregationTypeEnum = (GrounByTypeEnum)item.AggregationType,
                            DisplayCaption = item.DisplayCaption,
                            DisplayOnReport = item.DisplayOnReport,
                            DisplayOrder = item.DisplayOrder,
                            FieldId = Guid.NewGuid(),
                            FieldName = item.FieldName,
                            Format = item.Format,
                            GroupBy = item.GroupBy,
                            IsBold = item.IsBold,
                            IsRightAlign = item.IsRightAlign,
                            OrderBy = item.OrderBy,
                            ReportId = item.ReportId,
                            ShowTotal = item.ShowTotal,
                            Width = item.Width
                        }).ToList();


                    // Report Paramaters
                    reportEntity.ReportParameters = this.DataEntity.ReportParameters.Where(w => w.ReportId == reportId)
                        .Select(item => new ReportParameterEntity()
                        {
                            AllowNull = item.AllowNull,
                            DafaultValue = item.DafaultValue,
                            DataTypeId = item.DataTypeId,
                            DisplayOnUI = item.DisplayOnUI,
                            ParameterId = Guid.NewGuid(),
                            ParameterName = item.ParameterName,
                            Query = item.Query,
                            ReportId = item.ReportId,
                            Sequence = item.Sequence
                        }).OrderBy(o => o.Sequence).ToList();
                }

                // Returning inside the using block still disposes the context before the caller
                // receives the entity.
                return reportEntity;
            }
        }

        #region GetAllReports

        /// <summary>
        /// Gets all Reports.
        /// </summary>
        /// <returns>List of Report Templates.</returns>
        public List<ReportTemplateEntity> GetAllReports()
        {
            // Returns header data only: ReportFields and ReportParameters are not loaded, so the
            // entities keep whatever defaults they start with.
            using (this.InitDataEntity())
            {
                // Every template is returned, active or not, sorted by ReportName after
                // projection; an empty table gives an empty list.
                return this.DataEntity.ReportTemplates.Select(
                    s => new ReportTemplateEntity()
                    {
                        Heading = s.Heading,
                        ReportName = s.ReportName,
                        IsActive = s.IsActive,
                        IsLandscape = s.IsLandscape,
                        IsSystemDefined = s.IsSystemDefined,
                        LeftMargin = s.LeftMargin,
                        LongDescription = s.LongDescription,
                        PaperSizeEnum = (ReportPaperSizeEnum)s.PaperId,
                        PrintColumnLines = s.PrintColumnLines,
                        PrintDateTime = s.PrintDateTime,
                        PrintPageNumber = s.PrintPageNumber,
                        RepeatHeaderOnPage = s.RepeatHeaderOnPage,
                        ReportId = s.ReportId,
                        SqlQuery = s.SqlQuery,
                        SubHeading = s.SubHeading,
                        SystemDefinedId = s.SystemDefinedId,
                        TopMargin = s.TopMargin,
                    }).OrderBy(o => o.ReportName).ToList();
            }
        }

        #endregion

        #region GetActiveReports

        /// <summary>
        /// Gets the active Reports.
        /// </summary>
        /// <returns>List of active Report Templates.</returns>
        public List<ReportTemplateEntity> GetActiveReports()
        {
            // Uses the same header-only projection as GetAllReports but filters out rows whose
            // IsActive is false.
            using (this.InitDataEntity())
            {
                // Rows are sorted by ReportName; when no template is active, the result is an
                // empty list rather than null.
                return
                    this.DataEntity.ReportTemplates.Where(w => w.IsActive).Select(
                        s => new ReportTemplateEntity()
                        {
                            Heading = s.Heading,
                            ReportName = s.ReportName,
                            IsActive = s.IsActive,
                            IsLandscape = s.IsLandscape,
                            IsSystemDefined = s.IsSystemDefined,
                            LeftMargin = s.LeftMargin,
                            LongDescription = s.LongDescription,
                            PaperSizeEnum = (ReportPaperSizeEnum)s.PaperId,
                            PrintColumnLines = s.PrintColumnLines,
                            PrintDateTime = s.PrintDateTime,
                            PrintPageNumber = s.PrintPageNumber,
                            RepeatHeaderOnPage = s.RepeatHeaderOnPage,
                            ReportId = s.ReportId,
                            SqlQuery = s.SqlQuery,
                            SubHeading = s.SubHeading,
                            SystemDefinedId = s.SystemDefinedId,
                            TopMargin = s.TopMargin,
                        }).OrderBy(o => o.ReportName).ToList();
            }
        }

        #endregion

        #endregion


    }
}
