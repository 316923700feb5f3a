/*
 * Renders the portfolio page at "/portfolio": a page title, a row of outbound profile links, and
 * then two Bootstrap grids of cards, one for Unity assets and one for games. BuildRenderTree
 * writes the fixed markup and calls RenderCard once per card with a numeric id from 0 to 8. Each
 * card's button flips that id's flag in IsExpanded, and the re-render that follows shows or hides
 * the card's description. The dictionary is the only state the methods share. OnInitialized has to
 * fill it before the first render, because RenderCard reads it by indexer.
 */
using System.Collections.Generic;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace ZalvoVo.Pages
{
    /// <summary>
    /// When the router matches this path, it instantiates this component; the component takes no
    /// route parameters.
    /// </summary>
    [Route("/portfolio")]
    public class Portfolio : ComponentBase
    {
        /// <summary>
        /// Maps a card id to whether that card's description is shown. The keys are the itemId
        /// values passed to RenderCard, and the dictionary lives as long as this component
        /// instance, so open descriptions stay open across re-renders but not across navigations
        /// that create a new instance.
        /// </summary>
        private Dictionary<int, bool> IsExpanded = new Dictionary<int, bool>();

        /// <summary>
        /// The render tree is built by hand, so the sequence numbers 0 to 13 used here are fixed
        /// literals at each call site. The diffing matches frames between renders by these numbers,
        /// so they must not depend on runtime values or loops. The cards get their own numbering
        /// through the regions opened in RenderCard.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // PageTitle takes its text from a ChildContent fragment; the lambda builds into its
            // own builder, so the 2 inside it is numbered separately from this method's frames.
            builder.OpenComponent<PageTitle>(0);
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(title => title.AddContent(2, "Portfolio")));
            builder.CloseComponent();

            // This container div stays open until the last CloseElement at the end of the method,
            // and both section rows are nested inside it.
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "container text-center my-4");
            // AddMarkupContent inserts the string as raw HTML, not as escaped text, so its tags
            // become real elements. The same holds for the link strip below and for every
            // description.
            builder.AddMarkupContent(5, "<h1>Portfolio</h1>");
            builder.AddMarkupContent(6,
                "<div class=\"my-4 text-center\">" +
                "<a href=\"https://code.example/sample-developer\" target=\"_blank\" class=\"btn btn-transparent btn-lg m-2 shake\"><i class=\"fa fa-github fa-3x\"></i> Github</a>" +
                "<a href=\"http://lantern-studio.example\" target=\"_blank\" class=\"btn btn-transparent btn-lg m-2 shake\"><i class=\"fa fa-gamepad fa-3x\"></i> Lantern Studio Itch.io</a>" +
                "<a href=\"http://indie-dev.example\" target=\"_blank\" class=\"btn btn-transparent btn-lg m-2 shake\"><i class=\"fa fa-gamepad fa-3x\"></i> Indie Dev Itch.io</a>" +
                "</div>");

            // The heading and the row div that follows open the first section; its two cards use
            // ids 0 and 1.
            builder.AddMarkupContent(7, "<h2>Unity Assets</h2>");
            builder.OpenElement(8, "div");
            builder.AddAttribute(9, "class", "row");

            // Id 0 is both the key RenderCard reads in IsExpanded and the offset for that card's
            // region sequence number, which is 100 + 0 = 100.
            RenderCard(builder, 0,
                "https://lantern-studio.example/unity-pixel-engine",
                "Images/PEFUTitle.png",
                "Pixel Engine for Unity",
                "<p>A versatile engine tailored for Unity, perfect for retro-inspired projects.</p>");

            RenderCard(builder, 1,
                "https://assetstore.unity.com/packages/templates/systems/tbs-2d-turn-based-battle-system-225475",
                "Images/TBSCover.png",
                "TBS - 2d Turn-based Battle System",
                "<p>Intuitive and powerful, this asset is designed to streamline the creation of turn-based strategies and RPGs.</p>");
            // Closes the Unity assets row, so the next heading and row are siblings inside the
            // container rather than children of the first row.
            builder.CloseElement();

            // The divider and heading use sequence numbers 10 and 11, which continue the numbering
            // after the first row; none of the numbers in this method repeat.
            builder.AddMarkupContent(10, "<hr class=\"my-4\">");
            builder.AddMarkupContent(11, "<h2>Games</h2>");
            builder.OpenElement(12, "div");
            builder.AddAttribute(13, "class", "row");

            // Ids 2 to 8 continue without gaps. Each id must have a matching entry seeded in
            // OnInitialized.
            RenderCard(builder, 2,
                "https://indie-dev.example/phantasy-quest-the-prologue",
                "Images/PQCover.png",
                "Phantasy Quest: The Prologue",
                "<p>Phantasy Quest offers a nostalgic return to old-school RPGs such as Final Fantasy, Dragon Warrior/Quest, and Chrono Trigger. It combines new engine mechanics with a rich, player-driven storyline and seamlessly integrates classic and contemporary RPG elements that fans have longed for.</p>" +
                "<h4>Intro</h4>" +
                "<p>The protagonist, Tobias, awakens with no memory of his past. As he interacts with villagers, explores the island, and embarks on adventures, he slowly uncovers his true purpose. The story unfolds with Toby waking in his bed, greeted by someone who seems to be his friend.</p>");

            RenderCard(builder, 3,
                "https://lantern-studio.example/lost-dreams",
                "Images/LostDreamsCover.png",
                "Lost Dreams",
                "<p>'Lost Dreams’ is a game about Blue, a chef whose ideas were stolen and their ambitions crushed. They suddenly find themselves lost in a fantasy world in their dreams with their dog Biscuit by their side. Can Blue find happiness again?</p>");

            RenderCard(builder, 4,
                "https://lantern-studio.example/luminous",
                "Images/LuminousCover.png",
                "Luminous",
                "<p>You are lost in the woods but you have your trusty candle by your side to help guide you through the forest. You are hunted by a death fox god that is the keeper of the forest. Light is saving you from being eaten up by the fox. " +
                "Use your wits and solve puzzles by lighting torches with the corresponding colors that you can change your candle to by activating mushrooms. Look for lanterns as they save your progress and keep your candle full.</p>");

            RenderCard(builder, 5,
                "https://lantern-studio.example/the-afterlife",
                "Images/TheAfterLifeCover.PNG",
                "The Afterlife",
                "<p>After an untimely end, you must make your way through a series of puzzles to escape \"the afterlife\" and have your own chance at a new beginning.</p>");

            RenderCard(builder, 6,
                "https://lantern-studio.example/oceanscall",
                "Images/OceansCallTitle.png",
                "Oceans Call",
                "<p>In the vastness of the ocean's depths, a maritime tragedy unfurls before my eyes. As a mermaid, I possess the extraordinary ability to bear witness to the heart-wrenching moments that unfold beneath the surface. A shipwreck! My heart aches at the sight of the vessel desperately lurching against the roaring waves.</p>" +
                "<p>Yet, amidst the chaos and destruction, a singular survivor emerges - a weary soul, desperate to cling onto life. Their every instinct drives them to escape, to flee from the very essence that can bring salvation. Oh, how I long to envelop them in my protective embrace, to let them know that safety lies within my ethereal realms.</p>" +
                "<p>But the oxygen dwindles, precious breaths dissipating into the boundless abyss. Swiftly, our fate intertwines, as I embrace my destiny of becoming their guardian savior. A relentless pursuit ensues, a chase beneath the waves as we descend into the mysterious depths.</p>" +
                "<p>Messages float within glass vessels, treasures of knowledge revealing fragments of a harrowing tale. These whispered secrets unveil the tragedy that befell their once-majestic vessel. Clues hidden within the sorrows of ink, guiding my desperate quest to comprehend the cruelties of fate.</p>" +
                "<p>Yet, unseen dangers lurk in the path we tread. Ferocious sea creatures, guardians of their treacherous realm, endeavor to protect what is rightfully theirs. Their eyes glint with ferocity as they aim to quench their ravenous hunger. With unwavering determination, I navigate these treacherous waters, sidestepping their gaping jaws and eluding their wrathful advance.</p>" +
                "<p>Amidst the lurking perils, another threat looms - the invisible tendrils of humankind's legacy. Fishing nets, relentless in their pursuit of capturing life, threaten to entangle and imprison. Sea trash, evidence of human indifference, taints the very essence of life below the surface. Steadfast, I chart a course, avoiding these treacherous obstacles, determined to overcome the obstacles that stand in our way.</p>" +
                "<p>Will I, in my compassion and unwavering resolve, be able to save this poor, lost soul? Against the backdrop of a vast, unforgiving ocean, their life teeters on the precipice of oblivion. Victory or defeat hangs in the balance, as time runs out, echoing with the fading whispers of slipping oxygen.</p>" +
                "<p>As darkness lingers, I summon every ounce of strength, every flicker of love that courses through my mermaid heart. For in this tale of peril and salvation, I know that destiny has woven our lives together. With every stroke of my tail, every beat of my heart, I venture deeper still, driven by an indomitable spirit: the hope that against all odds, I will save the one who resists salvation.</p>" +
                "<p>Will I succeed? Only the merciless sea knows the answer. Yet, my mermaid soul, empowered by the love that intertwines our fates, will fight with every fiber of my being. For when compassion meets determination, the impossible becomes the realm of miracles.</p>");

            RenderCard(builder, 7,
                "https://lantern-studio.example/were-live",
                "Images/WeReLive.png",
                "We're Live",
                "<p>🎮 Introducing 'We're Live' - The Ultimate Streamer's Challenge! 🌟</p>" +
                "<p>Dive into the thrilling world of 'We're Live', a game that masterfully blends the adrenaline of a first-person shooter with the dynamic, sometimes unpredictable, world of live streaming. This isn't just about quick reflexes and sharp shooting; it's about juggling the art of entertainment with the heat of gameplay. 🕹\uFE0F📺</p>" +
                "<p>👥 Engage or Ignore - Your Choice, Your Consequences: In 'We're Live', your mission is twofold: dazzle your audience with your engaging persona and ace the game with your gaming skills. Keep your viewers hooked for a soaring score, or focus solely on the game and risk their wrath. Beware, the chat is unforgiving and will let you know if you're slacking in engagement or gameplay!</p>" +
                "<p>⚔\uFE0F The Gameplay - Intense, Fast-Paced, Unforgiving: Experience the rush of a high-stakes first-person shooter. Every level, every enemy, and every bullet counts. Navigate through intense scenarios, where your skills will be pushed to the limit.</p>" +
                "<p>🗣\uFE0F The Chat(Beta) - Your Unseen Ally or Foe: Your virtual audience will react in real-time. Are you being too quiet? Not flashy enough? Or maybe you're just the streamer they love to hate? Their feedback is immediate, honest, and can drastically affect your score and strategy.</p>" +
                "<p>📈 Scoreboard(Coming Soon) - Bragging Rights or Humble Pie: Show off your dual skills in streaming and gaming on the global scoreboard. Will you be the most charismatic gunner or the silent sharpshooter? Your playstyle determines your fame.</p>" +
                "<p>🔜 What's Next - The Adventure Continues: Hold onto your seats because 'We're Live' is just getting started. More content is on the horizon, and we can't wait to unveil what we have in store. New levels, more interactive chat features, and maybe even a few surprises!</p>" +
                "<p>🌙 Look Out for Tonight's Updates: Be sure to check back later tonight for exciting updates. 'We're Live' is about to get even more exhilarating, and you won't want to miss what's coming next!</p>" +
                "<p>Get ready to stream, shoot, and survive in 'We're Live'. It's more than a game; it's a battle for the spotlight. Are you up for the challenge?</p>");

            RenderCard(builder, 8,
                "https://lantern-studio.example/beyond-the-infernal-door",
                "Images/BeyondTheInfernalDoor.png",
                "Beyond the Infernal Door",
                "<p>Embark on a perilous journey through the depths of the netherworld in \"Beyond the Infernal Door,\" a riveting choice-driven adventure that transcends the boundaries of reality and fiction. This game invites you into a surreal game show, guided by an enigmatic and eccentric host, where each decision carves the path to your destiny.</p>" +
                "<p>As the curtains rise, you find yourself standing at the threshold of the unknown, surrounded by doors that lead to the various levels of hell—each realm a labyrinth of trials, challenges, and dark secrets. Your inaugural quest begins in the realm of Wrath, where the air crackles with the fury of damned souls yearning for redemption. Here, in the shadows of torment and despair, your choices have the power to unveil salvation or plunge deeper into the abyss.</p>" +
                "<p>\"Why am I here?\" you wonder. The answer lies beyond the infernal doors, in the hands of fate and the whims of the show's cryptic host. With each step, you unravel the mysteries of your own existence and the intricate stories of those condemned to eternal damnation. Your actions could be their last hope for absolution or the final nail in their infernal coffins.</p>" +
                "<p>\"Beyond the Infernal Door\" is not just a game; it's an odyssey of self-discovery and redemption. With its rich, narrative-driven gameplay, players are forced to confront their morals, make critical decisions, and face the consequences of their actions. The game's unique blend of psychological intrigue and moral dilemmas ensures that no two journeys are the same, offering endless possibilities and multiple endings.</p>" +
                "<p>Are you ready to brave the inferno, challenge the fates, and uncover the secrets that lie beyond the infernal door? Choose your path wisely, for each door opens to a world of possibilities, and every choice echoes through the corridors of eternity. Welcome to the game show like no other, where the stakes are eternal and redemption is the ultimate prize. Dare to step beyond the infernal door and shape the destinies that await in the shadows. The game beckons—are you game?</p>");

            // Closes the two divs that are still open (the games row and the container), innermost
            // first. Every OpenElement needs exactly one matching CloseElement, or the builder
            // throws when the frame is completed.
            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// Emits one Bootstrap column holding a card with a linked image, a linked title, a toggle
        /// button and, when the card's flag is set, its description. The markup argument is
        /// inserted as HTML, so paragraphs and headings in it render as elements.
        /// </summary>
        private void RenderCard(RenderTreeBuilder builder, int itemId, string url, string image, string title, string descriptionMarkup)
        {
            // OpenRegion gives the card its own sequence scope, so the numbers 0 to 12 below can
            // repeat in all nine calls without clashing with each other or with BuildRenderTree's
            // numbers. The region's own number, 100 + itemId, keeps each card distinct in the
            // parent; for example, card 5 opens region 105.
            builder.OpenRegion(100 + itemId);

            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "col-md-4 mb-4");
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "card shake");
            // The image is wrapped in the same link as the title. The title also serves as the alt
            // text, and the fixed 200px height with object-fit: cover gives covers of any size the
            // same card height.
            builder.AddMarkupContent(4,
                $"<a href=\"{url}\" target=\"_blank\"><img src=\"{image}\" class=\"card-img-top\" alt=\"{title}\" style=\"height: 200px; object-fit: cover;\"></a>");

            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "card-body");
            // The title link repeats the image link, so either one opens the page in a new tab.
            builder.AddMarkupContent(7,
                $"<h5 class=\"card-title\"><a href=\"{url}\" target=\"_blank\">{title}</a></h5>");

            builder.OpenElement(8, "button");
            builder.AddAttribute(9, "class", "btn btn-primary w-100");
            // Each call creates its own lambda that captures its itemId, so card 3's button
            // toggles only entry 3. Passing this as the receiver routes the event through the
            // component, and ComponentBase then calls StateHasChanged after the handler runs,
            // which re-renders with the flipped flag.
            builder.AddAttribute(10, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ToggleCollapse(itemId)));
            builder.AddContent(11, "Description");
            builder.CloseElement();

            // A plain indexer read with no fallback, so this is where an id that was never seeded
            // stops the render. When the flag is false, frame 12 is left out, and the diff adds or
            // removes only the description div while the rest of the card is kept.
            if (IsExpanded[itemId])
            {
                builder.AddMarkupContent(12, "<div class=\"mt-2\">" + descriptionMarkup + "</div>");
            }

            // These close card-body, card and the column div, innermost first, which balances the
            // three OpenElement calls above.
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            // Must pair with OpenRegion above, or the next card's frames would be numbered inside
            // this card's region.
            builder.CloseRegion();
        }

        /// <summary>
        /// Runs once per component instance before the first BuildRenderTree, which guarantees the
        /// dictionary is filled when RenderCard first reads it.
        /// </summary>
        protected override void OnInitialized()
        {
            // Seeds one entry per card id, 0 to 8, all false, so every description starts hidden.
            // A new card needs its id added here as well, or the first render throws at the
            // IsExpanded lookup in RenderCard.
            IsExpanded[0] = false;
            IsExpanded[1] = false;
            IsExpanded[2] = false;
            IsExpanded[3] = false;
            IsExpanded[4] = false;
            IsExpanded[5] = false;
            IsExpanded[6] = false;
            IsExpanded[7] = false;
            IsExpanded[8] = false;
        }

        /// <summary>
        /// Called from each card's button with that card's id, and the component re-renders after
        /// it returns.
        /// </summary>
        private void ToggleCollapse(int itemId)
        {
            if (IsExpanded.ContainsKey(itemId))
            {
                // The flag flips each time: entry 2 goes from false to true on the first click,
                // which shows the description, and back to false on the second click, which hides
                // it.
                IsExpanded[itemId] = !IsExpanded[itemId];
            }
            else
            {
                // An id with no entry is only added as false, so the first call leaves its
                // description hidden, and showing it takes a second call, which flips it to true.
                IsExpanded.Add(itemId, false);
            }
        }
    }
}
