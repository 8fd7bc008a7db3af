/*
 * Supplies the tax choices as a fixed in-memory list of 24 entries, each pairing a four-digit code
 * with a Turkish long description and a short label, without reading the database. GetTaxList
 * builds a new list on each call, adding entries in ascending code order, and reports the list
 * size through totalCount. Codes are kept as strings so leading zeros, as in 0003, survive.
 */
using System.Collections.Generic;
using System.Data.Entity.Validation;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Dynamic.Core;
using elbelia.data.Context;
using elbelia.data.entity.Invoice;
using elbelia.common;
using System.Resources;
using elbelia.common.Enums;

namespace elbelia.data.Repository.Invoice
{
    public class TaxListRepository : BaseRepositoryWithEntity<string, TaxListEntity>
    {

        /// <summary>
        /// Records the caller's user id on the base repository.
        /// </summary>
        public TaxListRepository(int userId)
        {
            this.UserId = userId;
        }
        /// <summary>
        /// Same paging signature as GetUsageSumList; the entries returned come only from the
        /// literals below.
        /// </summary>
        public List<TaxListEntity> GetTaxList(
                                              int startRowIndex,
                                              int maximumRows,
                                              List<string> sortExpressions,
                                              string filterExpression,
                                              ref int totalCount)
        {

            // Entries are appended in ascending TaxCode order, so a caller that does not sort
            // receives them by code, from 0003 to 9077.
            List<TaxListEntity> entities = new List<TaxListEntity>();
            // TaxCode is text, so sorting it compares characters; that matches numeric order here
            // only because every code has exactly four digits, e.g. 0061 sorts before 0071 either
            // way, whereas a three-digit code such as 900 would sort after 8008 as text though it
            // is smaller as a number.
            entities.Add(new TaxListEntity()
            {
                TaxCode = "0003",
                TaxDesc = "GELİR VERGİSİ STOPAJI",
                TaxShortDesc = "STPJ",

            });
            entities.Add(new TaxListEntity()
            {
                TaxCode = "0015",
                TaxDesc = "GERÇEK USULDE KATMA DEĞER VERGİSİ",
                TaxShortDesc = "KDV GERCEK",

            });
            entities.Add(new TaxListEntity()
            {
                TaxCode = "0061",
                TaxDesc = "KAYNAK KULLANIMI DESTEKLEME FONU KESİNTİSİ",
                TaxShortDesc = "KKDF KESİNTİ",

            });
            // Entries 0071 to 0077, and 9077 further down, all carry short labels starting with
            // ÖTV followed by a list name, so filtering on that prefix gathers exactly those
            // seven.
            entities.Add(new TaxListEntity()
            {
                TaxCode = "0071",
                TaxDesc = "PETROL VE DOĞALGAZ ÜRÜNLERİNE İLİŞKİN ÖZEL TÜKETİM VERGİSİ",
                TaxShortDesc = "ÖTV 1.LİSTE",

            });
            entities.Add(new TaxListEntity()
            {
                TaxCode = "0073",
                TaxDesc = "KOLALI GAZOZ, ALKOLLÜ İÇEÇEKLER VE TÜTÜN MAMÜLLERİNE İLİŞKİN ÖZEL TÜKETİM VERGİSİ",
                TaxShortDesc = "ÖTV 3.LİSTE",

            });
            entities.Add(new TaxListEntity()
            {
                TaxCode = "0074",
                TaxDesc = "DAYANIKLI TÜKETİM VE DİĞER MALLARA İLİŞKİN ÖZEL TÜKETİM VERGİSİ",
                TaxShortDesc = "ÖTV 4.LİSTE",

            });
            entities.Add(new TaxListEntity()
            {
                TaxCode = "0075",
                TaxDesc = "ALKOLLÜ İÇEÇEKLERE İLİŞKİN ÖZEL TÜKETİM VERGİSİ",
                TaxShortDesc = "ÖTV 3A LİSTE",

            });
            entities.Add(new TaxListEntity()
            {
                TaxCode = "0076",
                TaxDesc = "TÜTÜN MAMÜLLERİNE İLİŞKİN ÖZEL TÜKETİM VERGİSİ",
                TaxShortDesc = "ÖTV 3B LİSTE",

            });
            entities.Add(new TaxListEntity()
            {
                TaxCode = "0077",
                TaxDesc = "KOLALI GAZOZLARA İLİŞKİN ÖZEL TÜKETİM VERGİSİ",
                TaxShortDesc = "ÖTV 3C LİSTE",

            });
            // The description begins with a non-breaking space (U+00A0), so an exact comparison
            // with text lacking it fails; string.Trim removes it, since .NET treats U+00A0 as
            // white space.
            entities.Add(new TaxListEntity()
            {
                TaxCode = "1047",
                TaxDesc = "\u00A0DAMGA VERGİSİ",
                TaxShortDesc = "DAMGA V",

            });
            entities.Add(new TaxListEntity()
            {
                TaxCode = "1048",
                TaxDesc = "5035 SAYILI KANUNA GÖRE DAMGA VERGİSİ",
                TaxShortDesc = "5035SKDAMGAV",

            });
            // Both 4071 and 8005 have descriptions containing ELEKTRİK and TÜKETİM VERGİSİ, so a
            // text search matches both and lookups that must find one entry have to go by TaxCode.
            entities.Add(new TaxListEntity()
            {
                TaxCode = "4071",
                TaxDesc = "ELEKTRİK VE HAVAGAZI TÜKETİM VERGİSİ",
                TaxShortDesc = "ELK.HVGZ.TÜK. VER",

            });
            entities.Add(new TaxListEntity()
            {
                TaxCode = "4080",
                TaxDesc = "ÖZEL İLETİŞİM VERGİSİ",
                TaxShortDesc = "Ö.İLETİŞİM V",

            });
            entities.Add(new TaxListEntity()
            {
                TaxCode = "4081",
                TaxDesc = "5035 SAYILI KANUNA GÖRE ÖZEL İLETİŞİM VERGİSİ",
                TaxShortDesc = "5035ÖZİLETV",

            });
            entities.Add(new TaxListEntity()
            {
                TaxCode = "8001",
                TaxDesc = "BORSA TESCİL ÜCRETİ",
                TaxShortDesc = "BORSA TES.ÜC.",

            });
            entities.Add(new TaxListEntity()
            {
                TaxCode = "8002",
                TaxDesc = "ENERJİ FONU TİP",
                TaxShortDesc = "ENERJİ FONU",

            });
            entities.Add(new TaxListEntity()
            {
                TaxCode = "8004",
                TaxDesc = "TRT PAYI",
                TaxShortDesc = "TRT PAYI",

            });
            entities.Add(new TaxListEntity()
            {
                TaxCode = "8005",
                TaxDesc = "ELEKTRİK TÜKETİM VERGİSİ",
                TaxShortDesc = "ELK.TÜK.VER.",

            });
            entities.Add(new TaxListEntity()
            {
                TaxCode = "8006",
                TaxDesc = "TELSİZ KULLANIM ÜCRETİ",
                TaxShortDesc = "TK KULLANIM",

            });
            entities.Add(new TaxListEntity()
            {
                TaxCode = "8007",
                TaxDesc = "TELSİZ RUHSAT ÜCRETİ",
                TaxShortDesc = "TK RUHSAT",

            });
            entities.Add(new TaxListEntity()
            {
                TaxCode = "8008",
                TaxDesc = "ÇEVRE TEMİZLİK VERGİSİ",
                TaxShortDesc = "ÇEV. TEM .VER",

            });
            entities.Add(new TaxListEntity()
            {
                TaxCode = "9015",
                TaxDesc = "KATMA DEĞER VERGİSİ TEVKİFATI TİP",
                TaxShortDesc = "KDV TEVKİFAT",

            });
            entities.Add(new TaxListEntity()
            {
                TaxCode = "9021",
                TaxDesc = "4961 BANKA SİGORTA MUAMELELERİ VERGİSİ TİP",
                TaxShortDesc = "4961BANKASMV",

            });
            // 9077 comes last by code order even though its short label, ÖTV 2.LİSTE, belongs with
            // the ÖTV entries near the top, so ordering by TaxShortDesc would place it among them.
            entities.Add(new TaxListEntity()
            {
                TaxCode = "9077",
                TaxDesc = "MOTORLU TAŞIT ARAÇLARINA İLİŞKİN ÖZEL TÜKETİM VERGİSİ (TESCİLE TABİ OLANLAR) TİP",
                TaxShortDesc = "ÖTV 2.LİSTE",

            });
            // Reports 24, the full number of entries, as all are returned in one list.
            totalCount = entities.Count;

            return entities;
        }

        protected override TaxListEntity DataToEntity(string dataClass)
        {
            return null;
        }
    }
}
