/*
 * Renders the skills page as a hand-built Blazor render tree instead of Razor markup. A static
 * table of categories, each holding named skills with a star rating and tooltip text, is the only
 * data source. BuildRenderTree sets the page title, opens the container and grid, then walks the
 * categories in array order, writing a heading per category and handing each skill to RenderSkill.
 * RenderSkill emits the skill's name and a row of MaxStars star spans, marking the first Stars of
 * them as checked. Each Open call is paired with a Close call in the same method, so the element
 * nesting stays balanced.
 */
using System.Collections.Generic;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace ZalvoVo.Pages
{
    /// <summary>
    /// The component answers the /skills path directly, so no other page has to host it.
    /// </summary>
    [Route("/skills")]
    public class Skills : ComponentBase
    {
        /// <summary>
        /// Sets how many star spans each skill gets, whatever its rating. It is also the highest
        /// rating that can show as distinct, because ratings above it fill every star.
        /// </summary>
        private const int MaxStars = 5;

        /// <summary>
        /// Stars is not range-checked here. RenderSkill compares it against each star index, so 0
        /// or a negative value shows no checked stars and anything at or above MaxStars shows all
        /// of them.
        /// </summary>
        private sealed record Skill(string Name, int Stars, string Tooltip);

        /// <summary>
        /// Items is rendered in list order. An empty list still produces the category block and its
        /// heading, just with no skill entries.
        /// </summary>
        private sealed record SkillCategory(string Title, IReadOnlyList<Skill> Items);

        /// <summary>
        /// Static and readonly, so the table is built once and shared by every instance of the
        /// page. The order of categories and of items within them is exactly the on-screen order,
        /// since nothing sorts them.
        /// </summary>
        private static readonly SkillCategory[] Categories =
        {
            // Programming Languages Category
            new SkillCategory("Programming Languages", new[]
            {
                new Skill("C#", 5, "C# is a versatile language used in my .NET projects."),
                new Skill("JSON", 5, "JSON is a lightweight data interchange format used for API interaction."),
                new Skill("XML", 5, "XML is a markup language that defines a set of rules for encoding documents."),
                new Skill("SQL", 5, "SQL is a domain-specific language used in programming and designed for managing data held in a relational database management system."),
                new Skill("Java", 4, "Java is a high-level, class-based, object-oriented programming language that is designed to have as few implementation dependencies as possible."),
                new Skill("YAML", 4, "YAML is a human-readable data serialization standard that can be used in conjunction with all programming languages."),
                new Skill("Visual Basic", 4, "Visual Basic is an object-oriented programming language developed by Microsoft."),
                new Skill("Ruby", 4, "Ruby is a dynamic, open source programming language with a focus on simplicity and productivity."),
                new Skill("Powershell", 4, "PowerShell is a cross-platform task automation solution made up of a command-line shell, a scripting language, and a configuration management framework."),
                new Skill("Javascript", 3, "JavaScript is a programming language that is one of the core technologies of the World Wide Web, alongside HTML and CSS."),
                new Skill("Typescript", 3, "TypeScript is an open-source language which builds on JavaScript by adding static type definitions."),
                new Skill("C++", 3, "C++ is a high-performance language used to build system software, games engines and desktop and web apps."),
                new Skill("Python", 3, "Python is an interpreted, high-level and general-purpose programming language. Python's design philosophy emphasizes code readability with its notable use of significant whitespace."),
                new Skill("Lua", 3, "Lua is a powerful, efficient, lightweight, embeddable scripting language. It supports procedural programming, object-oriented programming, functional programming, data-driven programming, and data description."),
                new Skill("HTML", 3, "HTML (HyperText Markup Language) is the standard markup language for documents designed to be displayed in a web browser. It can be assisted by technologies such as Cascading Style Sheets (CSS) and scripting languages such as JavaScript."),
                new Skill("CSS", 3, "CSS (Cascading Style Sheets) is a style sheet language used for describing the presentation of a document written in HTML or XML (including XML dialects such as SVG or XHTML). CSS describes how elements should be rendered on screen, on paper, in speech, or on other media."),
            }),

            // Frameworks & SDKs Category
            new SkillCategory("Frameworks & SDKs", new[]
            {
                new Skill("DOT NET MAUI / Xamarin", 5, ".NET MAUI/Xamarin is a framework for building native mobile and desktop applications with C# and XAML."),
                new Skill("Blazor", 5, "Blazor is an open-source web framework that enables developers to create web apps using C# and HTML."),
                new Skill("Entity Framework", 5, "Entity Framework is an open source object-relational mapping framework for ADO.NET, part of the .NET Framework, simplifying data access by avoiding direct database access."),
                new Skill("LootLocker", 4, "LootLocker is a game backend platform that provides cloud-based tools to game developers, simplifying the process of adding social, multiplayer, and other features to their games."),
                new Skill("AZURE", 3, "Microsoft Azure is a cloud computing service created by Microsoft for building, testing, deploying, and managing applications and services through Microsoft-managed data centers."),
            }),

            new SkillCategory("Game Engines", new[]
            {
                new Skill("Unity", 5, "Unity is a cross-platform game engine developed by Unity Technologies, used to develop video games for PC, consoles, mobile devices, and websites."),
                new Skill("RPG Maker VXACE/XP/MV/MZ", 4, "RPG Maker series allows users to craft their own video games with ease, providing a wide range of tools to create RPGs."),
                new Skill("Unreal Engine 5", 3, "Unreal Engine 5 is the latest version of the Unreal Engine game engine developed by Epic Games, featuring state-of-the-art real-time 3D creation tools."),
                new Skill("CRYENGINE", 3, "CRYENGINE is a powerful real-time game development platform created by Crytek, known for its stunning visuals and robust features."),
                new Skill("GameMaker Studio", 2, "GameMaker Studio is a comprehensive game development tool, designed to allow users to create cross-platform games with ease."),
                new Skill("Godot", 2, "Godot is an open-source, multi-platform game engine designed to create 2D and 3D games from a unified interface."),
            }),

            new SkillCategory("Tools", new[]
            {
                new Skill("Visual Studio 2022", 5, "Visual Studio 2022 is an integrated development environment from Microsoft used for developing computer programs, as well as websites, web apps, web services, and mobile apps."),
                new Skill("Jetbrains Rider", 5, "JetBrains Rider is a powerful .NET IDE from JetBrains that provides an advanced C# editor and debugging capabilities."),
                new Skill("Git (Github/Gitlab)", 5, "Git is a distributed version-control system for tracking changes in source code during software development. GitHub and GitLab are platforms for hosting and collaborating on Git repositories."),
                new Skill("GitKraken (Git Client)", 5, "GitKraken is a cross-platform Git client that provides a graphical interface for managing repositories, making Git commands more intuitive to use."),
                new Skill("Visual Studio Code", 5, "Visual Studio Code is a free source-code editor made by Microsoft for Windows, Linux, and macOS. It features powerful source code editing, debugging, and extension support."),
                new Skill("Microsoft Office Suite", 4, "Microsoft Office Suite, including Word, Excel, PowerPoint, and Visio, provides a comprehensive set of productivity tools for document creation, data analysis, presentations, and diagramming."),
                new Skill("Docker", 2, "Docker is a set of platform as a service products that use OS-level virtualization to deliver software in packages called containers."),
            }),

            new SkillCategory("Databases", new[]
            {
                new Skill("SQL Server", 5, "SQL Server is a relational database management system developed by Microsoft, known for its data analysis, business intelligence, and transaction processing capabilities."),
                new Skill("MySql", 5, "MySQL is an open-source relational database management system, widely used for web databases and supported by Oracle Corporation."),
                new Skill("SQLite", 5, "SQLite is a C-language library that implements a small, fast, self-contained, high-reliability, full-featured, SQL database engine."),
                new Skill("Oracle", 4, "Oracle Database is a multi-model database management system produced and marketed by Oracle Corporation, known for its comprehensive features for enterprise grid computing."),
                new Skill("MongoDb", 3, "MongoDB is a document database with the scalability and flexibility that you want with the querying and indexing that you need."),
            }),
        };

        /// <summary>
        /// The sequence numbers passed to the builder are literal constants tied to each code
        /// position, not counters. Blazor's diff matches output between renders by these numbers,
        /// so inside loops the same constants must repeat on every pass. Keep them fixed and
        /// increasing in source order when editing.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<PageTitle>(0);
            // PageTitle takes its text as a ChildContent fragment. The lambda writes "Skills" into
            // the fragment's own builder, which is why it uses sequence 2 within that nested
            // content.
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(title => title.AddContent(2, "Skills")));
            builder.CloseComponent();

            // Opens the outer container. It stays open through the whole category loop and is
            // closed by the final CloseElement at the end of the method.
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "skills-container center");

            builder.OpenElement(5, "h1");
            builder.AddContent(6, "Skills");
            builder.CloseElement();

            builder.OpenElement(7, "hr");
            builder.AddAttribute(8, "class", "hr1");
            builder.CloseElement();

            // Opens the grid that wraps every category block. It is closed by the first of the two
            // CloseElement calls after the loop.
            builder.OpenElement(9, "div");
            builder.AddAttribute(10, "class", "skills-grid");

            // Each pass writes one self-contained category block, reusing sequences 11 to 14 for
            // every category.
            foreach (var category in Categories)
            {
                builder.OpenElement(11, "div");
                builder.AddAttribute(12, "class", "skills-category");

                builder.OpenElement(13, "h2");
                builder.AddContent(14, category.Title);
                builder.CloseElement();

                foreach (var skill in category.Items)
                {
                    // The skill markup is written straight into the open category div, so each
                    // skill entry becomes a child of that block.
                    RenderSkill(builder, skill);
                }

                // Closes the category div opened at the top of this iteration. Without it, the
                // next category would nest inside the previous one.
                builder.CloseElement();
            }

            // Closes the skills grid and then the outer container, in reverse order of opening.
            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// Static because it only reads its arguments. Its sequence numbers start at 20, above
        /// every number used in BuildRenderTree, so each frame keeps its own distinct sequence
        /// value.
        /// </summary>
        private static void RenderSkill(RenderTreeBuilder builder, Skill skill)
        {
            builder.OpenElement(20, "div");
            builder.AddAttribute(21, "class", "skill-item");
            // The full tooltip sentence is written as an HTML data attribute on the item. It is
            // not rendered as visible content by this code.
            builder.AddAttribute(22, "data-tooltip", skill.Tooltip);

            builder.OpenElement(23, "h3");
            builder.AddContent(24, skill.Name);
            builder.CloseElement();

            builder.OpenElement(25, "div");
            builder.AddAttribute(26, "class", "stars");

            // Always emits exactly MaxStars spans, so every skill row has the same width. For
            // Stars = 3, indexes 0 to 2 get the checked class and indexes 3 and 4 do not, giving
            // three filled stars and two plain ones.
            for (var star = 0; star < MaxStars; star++)
            {
                builder.OpenElement(27, "span");
                // Sequences 27 and 28 repeat for every star, as loop frames require. Only the
                // class value differs between a filled star and an empty one.
                builder.AddAttribute(28, "class", star < skill.Stars ? "fa fa-star checked" : "fa fa-star");
                builder.CloseElement();
            }

            // Closes the stars row and then the skill-item div. This returns the builder to the
            // category div that RenderSkill was called inside.
            builder.CloseElement();
            builder.CloseElement();
        }
    }
}
