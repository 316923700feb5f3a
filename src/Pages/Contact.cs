/*
 * Builds the contact page at /contact by hand with a Blazor render tree: a page title, then a card
 * holding an image, a row of icon links, a clickable mail icon, a heading and a subtitle. The mail
 * icon is the one interactive element; clicking it runs NavigateToMailTo, which decodes the Base64
 * text from EncodedEmail and sends the browser to a mailto URI.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using System.Text;

namespace ZalvoVo.Pages
{
    [Route("/contact")]
    public class Contact : ComponentBase
    {
        // Inject navigation manager
        [Inject]
        private NavigationManager NavigationManager { get; set; }

        /// <summary>
        /// Re-encodes the literal on each read; DecodeEmail reverses it, so the round trip yields
        /// the original text.
        /// </summary>
        private string EncodedEmail => EncodeEmail("alex.rowan@mail.example");

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Sequence numbers are fixed constants that rise in source order so Blazor's diff can
            // match frames between renders; reusing or reordering them can break updates.
            builder.OpenComponent<PageTitle>(0);
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(titleBuilder =>
            {
                titleBuilder.AddContent(2, "Contact");
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(3, "\r\n");

            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "card");
            // The valueless b-rj8wvpqeh4 attribute is repeated on the card's elements and inside
            // each markup string so styles scoped to it reach them all.
            builder.AddAttribute(6, "b-rj8wvpqeh4");
            builder.AddMarkupContent(7, "<img src=\"Images/AlexRowanProfile2024Resize.png\" alt=\"Alex Rowan\" b-rj8wvpqeh4>\r\n    ");

            builder.OpenElement(8, "div");
            builder.AddAttribute(9, "class", "links");
            builder.AddAttribute(10, "b-rj8wvpqeh4");
            builder.AddMarkupContent(11, "<a href=\"https://github.com/alexrowan\" b-rj8wvpqeh4><i class=\"fa fa-github fa-2x icon shake\" b-rj8wvpqeh4></i></a>\r\n        ");
            builder.AddMarkupContent(12, "<a href=\"https://games.alexrowan.example\" b-rj8wvpqeh4><i class=\"fa fa-gamepad fa-2x icon shake\" b-rj8wvpqeh4></i></a>\r\n        ");
            builder.AddMarkupContent(13, "<a href=\"https://twitter.com/alexrowan\" b-rj8wvpqeh4><i class=\"fa fa-twitter fa-2x icon shake\" b-rj8wvpqeh4></i></a>\r\n        ");
            builder.AddMarkupContent(14, "<a href=\"https://www.linkedin.com/in/alexrowan\" b-rj8wvpqeh4><i class=\"fa fa-linkedin fa-2x icon shake\" b-rj8wvpqeh4></i></a>\r\n        ");
            builder.AddMarkupContent(15, "<a href=\"https://www.facebook.com/alexrowan/\" b-rj8wvpqeh4><i class=\"fa fa-facebook fa-2x icon shake\" b-rj8wvpqeh4></i></a>\r\n        ");

            builder.OpenElement(16, "a");
            // The parameterless handler is wrapped as a MouseEventArgs callback, with this
            // component as receiver.
            builder.AddAttribute(17, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, NavigateToMailTo));
            builder.AddAttribute(18, "class", "email-link");
            // Without an href the anchor is not focusable; role and tabindex let keyboard and
            // assistive tools treat it as a button.
            builder.AddAttribute(19, "role", "button");
            builder.AddAttribute(20, "tabindex", "0");
            builder.AddAttribute(21, "b-rj8wvpqeh4");
            builder.AddMarkupContent(22, "<i class=\"fa fa-envelope fa-2x icon shake\" b-rj8wvpqeh4></i>");
            builder.CloseElement();

            builder.CloseElement();
            builder.AddMarkupContent(23, "\r\n    ");
            builder.AddMarkupContent(24, "<h1 b-rj8wvpqeh4>Alex Rowan</h1>\r\n    ");
            builder.AddMarkupContent(25, "<p class=\"title\" b-rj8wvpqeh4>Software & Game Developer</p>");
            builder.CloseElement();
        }

        private string EncodeEmail(string email)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(email));
        }

        private string DecodeEmail(string encodedEmail)
        {
            byte[] bytes = Convert.FromBase64String(encodedEmail);
            return Encoding.UTF8.GetString(bytes);
        }

        private void NavigateToMailTo()
        {
            string email = DecodeEmail(EncodedEmail);
            // forceLoad true hands the mailto URI to the browser instead of the app's router.
            NavigationManager.NavigateTo("mailto:" + email + "?subject=Contact Alex Rowan", true);
        }
    }
}
