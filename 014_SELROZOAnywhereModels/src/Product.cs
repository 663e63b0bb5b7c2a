/*
 * A store product with its pricing, stock, targeting (schools, grades, homerooms) and web-form
 * settings. A few computed members summarize that data: whether extra input is needed, whether web
 * forms or a barcode exist, and whether any stock is left. Key returns ParameterKey, so the object
 * can travel as an IParameter under the constant name "Product".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SELROZO.Anywhere.Core;
using SELROZO.Anywhere.Core.Interfaces;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Models
{
    public class Product : Notifier, IParameter
    {
        public const string ParameterKey = "Product";
        public string ProductKey { get; set; }

        public string ProductId { get; set; }

        public string ClientKey { get; set; }

        public string Name { get; set; }

        public string ShortDesc { get; set; }

        public string Desc { get; set; }

        public string Status { get; set; }

        public ImageSource ImageSource { get; set; }

        public string PaymentMethodKey { get; set; }

        public PromptForStudentType PromptStudentName { get; set; }

        public bool RefreshForStudent { get; set; }

        public double StandardPrice { get; set; }

        public bool AllowSetPrice { get; set; }

        public bool AllowSetQuantity { get; set; }

        public bool AllSchools { get; set; }

        public bool AnySchedule { get; set; }

        public List<string> AttachedSchoolKeys { get; set; }

        public List<string> AttachedGrades { get; set; }

        public List<string> AttachedHomerooms { get; set; }

        public bool AllowLowBalanceSchedule { get; set; }

        public bool ApprovalRequired { get; set; }

        public decimal MinSetPrice { get; set; }

        public decimal MaxSetPrice { get; set; }

        public bool NotifySchool { get; set; }

        public bool AdjustBalance { get; set; }

        public bool Featured { get; set; }

        public bool Taxable { get; set; }

        public bool OneTimeOptions { get; set; }

        public string Instructions { get; set; }

        public DateTime? LastModifiedDate { get; set; }

        public int StockOnHold { get; set; }

        public int StockAvailable { get; set; }

        public bool Unlimited { get; set; }

        /// <summary>
        /// These lists start empty, so HasWebForms and InStock can call Any on a new instance
        /// without a null check.
        /// </summary>
        public List<WebForm> WebForms { get; set; } = new List<WebForm>();

        public List<StockOption> StockOptions { get; set; } = new List<StockOption>();

        public int StockActiveCount { get; set; }

        public string StockBarcode { get; set; }

        /// <summary>
        /// The user must supply more input when any of three things holds. The first is
        /// PromptStudentName being set to anything other than its zero value. The others are a
        /// price the user may set, or attached web forms.
        /// </summary>
        public bool RequiresAdditionalInformation => PromptStudentName != 0 || AllowSetPrice || HasWebForms;

        public bool HasWebForms => WebForms.Any();

        public bool HasBarcode => !string.IsNullOrEmpty(StockBarcode);

        /// <summary>
        /// This is in stock when at least one option is unlimited or has a positive quantity. With
        /// no options at all it is false.
        /// </summary>
        public bool InStock => StockOptions.Any(x => x.QuantityUnlimited || x.QuantityAvailable > 0);

        public Store Store { get; set; }

        public string Key => ParameterKey;

        public string RequiredProductName { get; set; }

        public string RequiredProductRef { get; set; }
    }
}
