/*
 * Renders the site's home page as a Blazor component whose render tree is built by hand instead of
 * from Razor markup. Three fixed HTML blocks are written out as raw markup, followed by a button.
 * Clicking the button calls ShowRandomFact, which uses the injected MudBlazor dialog service to
 * open the random-facts dialog.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;

namespace ZalvoVo.Pages
{
    /// <summary>
    /// Maps the root URL to this component, so it is the page shown at "/".
    /// </summary>
    [Route("/")]
    public class Index : ComponentBase
    {
        /// <summary>
        /// Sent to the browser as-is by AddMarkupContent, with no HTML encoding, so the quotes
        /// (doubled in this verbatim string) and entities must already be valid HTML.
        /// </summary>
        private const string HeaderMarkup =
            @"<h1 class=""center""><strong>Alex Rivers</strong><br></h1>
<div class=""image-container""><img src=""Images/AlexRiversProfile2024Resize.png"" alt=""Alex Rivers""></div>
<p class=""lead"">Director of Development &amp; Game Design Enthusiast</p>
";

        /// <summary>
        /// Also raw markup, so the links open in a new tab through target=_blank and not through
        /// Blazor navigation.
        /// </summary>
        private const string IntroMarkup =
            @"<section class=""intro-section""><p>
        Hi! I'm Alex, the Director of Development at <a href=""https://emberforge.example"" target=""_blank"">Ember Forge Studios</a>. My adventure with technology began when I was just 5, captivated by the endless possibilities computers presented. By 11, diving into Bethesda's 'Morrowind' and its modding toolkit, I realized that I wanted to shape and influence this ever-evolving digital landscape.
    </p>
    <p>
        From my early days as a modder to now leading the development at Ember Forge Studios, I've been fortunate to wear many hats. Under my direction, our team seamlessly blends innovative mechanics with cherished gaming traditions. Every project we embark upon is treated as a unique canvas, shaped by diverse insights and expertise.
    </p>
    <p>
        Central to my leadership ethos is valuing community feedback. It's essential to know that our games aren't just for players; they're shaped by them. We prioritize listening, adapting, and innovating based on the feedback we receive, ensuring that our creations resonate with audiences everywhere.
    </p>
    <p>
        If you're keen on supporting our vision and endeavors, consider joining our community on <a href=""https://www.patreon.com/alexrivers"" target=""_blank"">Patreon</a>. Your support not only propels our creativity but also widens our impact, fostering innovation and enhancing the quality of each venture.
    </p>
    <p>
        I invite you to explore our portfolio at <a href=""https://games.emberforge.example"" target=""_blank"">Ember Forge on Itch.io</a>. Alternatively, dive deeper into our studio's journey and offerings at <a href=""https://emberforge.example"" target=""_blank"">emberforge.example</a>. Let's push the boundaries of what's possible in the gaming world together!
    </p></section>

<br>
";

        /// <summary>
        /// Each resume entry pairs an external view link with a download link to a local PDF under
        /// /resume. The PDFs must exist at those paths for the Download buttons to work.
        /// </summary>
        private const string ResumesMarkup =
            @"<div class=""resume-section""><h3>Resumes</h3>
    <div class=""resume-item""><p class=""resume-title"">Standard Software Developer Resume</p>
        <div class=""button-group""><a href=""https://docs.google.com/document/d/DOCUMENT_ID_1"" target=""_blank"" class=""button shake"">View</a>
            <a href=""/resume/AlexRiversResumeCSharpDeveloperStandard.pdf"" download class=""button"">Download</a></div></div>
    <div class=""resume-item""><p class=""resume-title"">Standard Game Developer Resume</p>
        <div class=""button-group""><a href=""https://docs.google.com/document/d/DOCUMENT_ID_2"" target=""_blank"" class=""button shake"">View</a>
            <a href=""/resume/AlexRiversResumeGameDeveloperStandard.pdf"" download class=""button"">Download</a></div></div>
    <div class=""resume-item""><p class=""resume-title"">Detailed Software Developer Resume</p>
        <div class=""button-group""><a href=""https://docs.google.com/document/d/DOCUMENT_ID_3"" target=""_blank"" class=""button shake"">View</a>
            <a href=""/resume/AlexRiversResumeCSharpDeveloperDetailed.pdf"" download class=""button"">Download</a></div></div></div>

<br>
";

        /// <summary>
        /// Filled in by Blazor's dependency injection before the first render, so ShowRandomFact
        /// can use it without a null check.
        /// </summary>
        [Inject] private IDialogService DialogService { get; set; }

        /// <summary>
        /// Sequence numbers are fixed literals that rise from 0 through 11, so Blazor's diff can
        /// match each frame to the same one on the next render. Computing them at run time or
        /// reordering them would make the diff do more work.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // PageTitle sets the browser tab text to Home. Its child content is passed as a
            // RenderFragment under the attribute name ChildContent.
            builder.OpenComponent<PageTitle>(0);
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(title => title.AddContent(2, "Home")));
            builder.CloseComponent();

            // The three blocks are emitted in order (header, intro, resumes), so they appear on
            // the page in that order.
            builder.AddMarkupContent(3, HeaderMarkup);
            builder.AddMarkupContent(4, IntroMarkup);
            builder.AddMarkupContent(5, ResumesMarkup);

            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", "center");
            builder.OpenElement(8, "button");
            builder.AddAttribute(9, "class", "button shake");
            // Using this as the receiver routes the click through the component, so ComponentBase
            // re-renders it after ShowRandomFact returns.
            builder.AddAttribute(10, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ShowRandomFact));
            builder.AddContent(11, "Random Fact");
            builder.CloseElement();
            builder.CloseElement();
        }

        void ShowRandomFact()
        {
            // Opens the dialog with the title Random Fact and a close button. The returned dialog
            // reference is discarded, so nothing here waits for the dialog to close or reads its
            // result.
            DialogService.Show<Components.RandomFactsDialog>("Random Fact", new DialogOptions
                {
                    CloseButton = true
                });
        }
    }
}
