/*
 * Holds a recipe's board elements, comments, conveyor lane, printer setup, placement setup and
 * optimization links, together with the server-object properties that IObject asks for.
 * GetRecipeAndNormalizedBoardContent is the way in. It returns the Recipe held in an Identity's
 * Object, or builds a default recipe with one empty board element when that Object is not a
 * Recipe. It also hands back the recipe's OptimizationLinks through an out parameter.
 * GetNormalizedBoardContent does not read the recipe's state; it only builds a fresh, empty set of
 * links.
 */
using System;
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed class Recipe : ServerObjectBase, IObject
    {
        /// <summary>
        /// Starts as an empty list but is settable, so a caller can replace it, including with
        /// null.
        /// </summary>
        public List<BoardElement> BoardElements { get; set; } = new List<BoardElement>();

        /// <summary>
        /// Starts empty and is settable like BoardElements.
        /// </summary>
        public Dictionary<int, string> Comments { get; set; } = new Dictionary<int, string>();
        
        /// <summary>
        /// Reads as Undefined (0) until set, since that is the enum's zero member.
        /// </summary>
        public ConveyorLaneType ConveyorLane { get; set; }

        /// <summary>
        /// Printing setup
        /// </summary>
        public PrinterSetup PrinterSetup { get; set; }

        /// <summary>
        /// Null until set. The default recipe from GetRecipeAndNormalizedBoardContent gets a Setup
        /// whose FullPath is an empty string.
        /// </summary>
        public Setup Setup { get; set; }

        public Session SessionInstance { get; set; }

        public Cyretix.As.Oib.ConfigurationManager.Contracts.Data.ObjectType ObjectType { get; set; }

        public string ObjectTypeName { get; set; }

        public bool IsReadOnly { get; set; }

        public IObject ServerParent { get; set; }

        /// <summary>
        /// Independent of ServerParentOID_Long. Setting one leaves the other unchanged.
        /// </summary>
        public int ServerParentOID { get; set; }

        public long ServerParentOID_Long { get; set; }

        public NamedObjectBase ServerParentNamed { get; set; }

        public bool IsResourceObject { get; set; }

        public bool IsDetached { get; set; }

        public AssociationId AssociationId { get; set; }

        public bool Remodeled { get; set; }

        /// <summary>
        /// The per-station and per-module optimization results, as the line planning server holds them.
        /// </summary>
        public OptimizationLinks OptimizationLinks { get; set; }

        /// <summary>
        /// Each call returns a new object with NeedsReoptimization true and three new empty lists:
        /// panel, placement and pickup links. This recipe's own OptimizationLinks is neither read
        /// nor changed.
        /// </summary>
        public OptimizationLinks GetNormalizedBoardContent()
        {
            return new OptimizationLinks
            {
                NeedsReoptimization = true,
                PanelLinks = new List<PanelLink>(),
                PlacementLinks = new List<PlacementLink>(),
                PickupLinks = new List<PickupLink>(),
            };
        }

        /// <summary>
        /// The out value is never null. If the Object is a Recipe whose OptimizationLinks is null,
        /// or is not a Recipe at all, a new empty OptimizationLinks is returned in its place.
        /// </summary>
        public static Recipe GetRecipeAndNormalizedBoardContent(Identity recipeIdentity, out OptimizationLinks optimizationLinks)
        {
            // The optimization results come with the recipe from the line planning server; a recipe
            // without them has none.
            optimizationLinks = (recipeIdentity.Object as Recipe)?.OptimizationLinks ?? new OptimizationLinks();

            // The default recipe is built anew on each call, so changes to one result never reach
            // another. Its OptimizationLinks property stays null, because only the out parameter
            // carries the new links. All its FullPath values are empty strings. Both board sides
            // get empty ChildPanels, and BoardSideProduced is set to Default (3), not Undefined
            // (0).
            return recipeIdentity.Object as Recipe ?? new Recipe
            {
                FullPath = "",
                Setup = new Setup
                {
                    FullPath = "",
                },
                BoardElements = new List<BoardElement>
                {
                    new BoardElement
                    {
                        Board= new Board
                        {
                            FullPath = "",
                            TopSide = new BoardSide { ChildPanels = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<string, PanelMatrix>()},
                            BottomSide = new BoardSide { ChildPanels = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<string, PanelMatrix>()}
                        },
                        BoardSideProduced = Business.Types.BoardSide.Default,
                    }
                },
                Comments = new Dictionary<int, string>()
            };
        }

        public IObject FindObject(int nOid)
        {
            throw new NotImplementedException();
        }

        public IObject FindObject(long nOid)
        {
            throw new NotImplementedException();
        }

        public IObject FindObjectDeep(int nOid)
        {
            throw new NotImplementedException();
        }

        public IObject FindObjectDeep(long nOid)
        {
            throw new NotImplementedException();
        }

        public IObject FindServerObject(int nServerObjectId)
        {
            throw new NotImplementedException();
        }

        public IObject FindServerObject(long nServerObjectId)
        {
            throw new NotImplementedException();
        }

        public bool IsReferencedInHierarchy(int nOid)
        {
            throw new NotImplementedException();
        }

        public bool IsReferencedInHierarchy(long nOid)
        {
            throw new NotImplementedException();
        }

        public void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            throw new NotImplementedException();
        }

        public void GetChildSubObjects(List<IObject> childObjects)
        {
            throw new NotImplementedException();
        }

        internal override void ReloadInitialize()
        {
            throw new NotImplementedException();
        }
    }
}
