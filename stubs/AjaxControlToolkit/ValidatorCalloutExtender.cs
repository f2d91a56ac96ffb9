// Stand-in for AjaxControlToolkit's ValidatorCalloutExtender (see ExtenderControlBase.cs): while its target validator
// is invalid, the browser shows the validator's ErrorMessage beside the validated control and adds HighlightCssClass to it.
using System;

namespace AjaxControlToolkit
{
    public class ValidatorCalloutExtender : ExtenderControlBase
    {
        public string HighlightCssClass
        {
            get { return (string)ViewState["HighlightCssClass"] ?? ""; }
            set { ViewState["HighlightCssClass"] = value; }
        }

        public string WarningIconImageUrl
        {
            // An empty url gives no icon in this stub, while the toolkit shows its own built-in
            // warning icon.
            get { return (string)ViewState["WarningIconImageUrl"] ?? ""; }
            set { ViewState["WarningIconImageUrl"] = value; }
        }

        /// <summary>
        /// The message appears as an inline span after the control, not as the toolkit's popup
        /// callout with a close button.
        /// </summary>
        private const string Script = @"(function (validatorId, highlightCssClass, iconUrl) {
    window.addEventListener('load', function () {
        var update = window.ValidatorUpdateDisplay;
        if (typeof (update) != 'function') return;
        window.ValidatorUpdateDisplay = function (validator, valid) {
            update.apply(this, arguments);
            if (validator.id != validatorId) return;
            var control = document.getElementById(validator.controltovalidate);
            var callout = document.getElementById(validatorId + '_callout');
            if (!callout) {
                callout = document.createElement('span');
                callout.id = validatorId + '_callout';
                callout.className = 'validatorCallout';
                if (iconUrl) {
                    var icon = document.createElement('img');
                    icon.src = iconUrl;
                    icon.alt = '';
                    callout.appendChild(icon);
                }
                callout.appendChild(document.createTextNode(validator.errormessage));
                control.parentNode.insertBefore(callout, control.nextSibling);
            }
            callout.style.display = valid ? 'none' : '';
            if (highlightCssClass) control.classList.toggle(highlightCssClass, !valid);
        };
    });
})";

        protected override string GetScript()
        {
            return Script + "(" + Quote(GetClientId(TargetControlID)) + ", " + Quote(HighlightCssClass) + ", "
                + Quote(WarningIconImageUrl == "" ? "" : ResolveClientUrl(WarningIconImageUrl)) + ");";
        }
    }
}
