/*
 * Terms popup view. The constructor sets every text, leaves the popup hidden, and wires the
 * validate button. Validating shows an error when the terms box is unchecked, and calls
 * OnValidateCallback when it is checked. Callers read the e-mail choice from IsAcceptEmailChecked,
 * and show or hide the popup with Show and Hide.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using I18NPortable;

namespace BridaVo.Droid.views
{
    /// <summary>
    /// Terms popup: the terms must be accepted, the e-mail opt-in is a free choice. btnAcceptCG is
    /// the terms link; its screen opens the terms. Validating with the terms box checked calls
    /// OnValidateCallback.
    /// </summary>
    public class FirstV1PopUp : RelativeLayout
    {
        public Action OnValidateCallback;
        /// <summary>
        /// Public so the screen can attach its own tap handler to the terms link.
        /// </summary>
        public Button btnAcceptCG;
        RoundedCheckBox acceptCGCheckBox;
        RoundedCheckBox acceptEmailCheckBox;
        TextView errorTextView;

        public FirstV1PopUp(Context context) : this(context, null) { }

        public FirstV1PopUp(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            LayoutInflater.From(context).Inflate(Resource.Layout.firstv1_popup_layout, this, true);
            FindViewById<TextView>(Resource.Id.v1PopupTitle).Text = "v1_popup_title".Translate();
            FindViewById<TextView>(Resource.Id.v1PopupContent).Text = "v1_popup_content".Translate();
            btnAcceptCG = FindViewById<Button>(Resource.Id.v1_optin1_textbutton);
            btnAcceptCG.Text = "v1_optin_terms".Translate();
            FindViewById<TextView>(Resource.Id.v1_optin2_textbuttoon).Text = "v1_optin_mail".Translate();
            acceptCGCheckBox = FindViewById<RoundedCheckBox>(Resource.Id.v1optin1);
            acceptEmailCheckBox = FindViewById<RoundedCheckBox>(Resource.Id.v1optin2);
            errorTextView = FindViewById<TextView>(Resource.Id.firstV1ErrorTextView);
            errorTextView.Text = "optin_1_error_msg".Translate();

            Button validateButton = FindViewById<Button>(Resource.Id.v1DismissButton);
            validateButton.Text = "validate_button_label".Translate();
            validateButton.Click += (a, b) =>
            {
                // The error is shown while the terms box is unchecked and hidden again once it is
                // checked.
                errorTextView.Visibility = acceptCGCheckBox.isChecked ? ViewStates.Gone : ViewStates.Visible;
                if (acceptCGCheckBox.isChecked)
                {
                    OnValidateCallback?.Invoke();
                }
            };
            // The popup stays invisible until Show is called.
            Visibility = ViewStates.Gone;
        }

        public bool IsAcceptEmailChecked
        {
            // Reports the e-mail opt-in box; it does not affect validation.
            get { return acceptEmailCheckBox.isChecked; }
        }

        public void Show()
        {
            Visibility = ViewStates.Visible;
        }

        public void Hide()
        {
            Visibility = ViewStates.Gone;
        }
    }
}
