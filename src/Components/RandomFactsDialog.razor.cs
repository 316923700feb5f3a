/*
 * Fetches a JSON list of facts when the component initializes and stores one chosen at random in
 * Fact; calling GetRandomFact again refetches and repicks.
 */
using System.Text.Json;
using Microsoft.AspNetCore.Components;
using MudBlazor;

namespace ZalvoVo.Components;

public partial class RandomFactsDialog : ComponentBase
{
    [Inject]
    private HttpClient HttpClient { get; set; }

    public string Fact { get; set; }

    protected override async Task OnInitializedAsync()
    {
        await GetRandomFact();
    }

    public async Task GetRandomFact()
    {
        var response = await HttpClient.GetStringAsync("/data/random-facts.json");
        var facts = JsonSerializer.Deserialize<List<RandomFact>>(response);
        // The upper bound is exclusive, so three facts give an index from 0 to 2; an empty list
        // gives 0, and the indexing below throws.
        var rand = new Random().Next(0, facts.Count);
        Fact = facts[rand].fact;
    }

    public class RandomFact
    {
        /// <summary>
        /// The lowercase name matches the JSON key, since default deserialization is
        /// case-sensitive.
        /// </summary>
        public string fact { get; set; }
    }
}
