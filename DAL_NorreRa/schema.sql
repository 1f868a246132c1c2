-- Schéma de la base SAV (PostgreSQL). Une table par valeur de ChoixSynchro ; les noms entre
-- guillemets gardent leur casse, pour être ceux des tables et colonnes de DS_SAV.
CREATE TABLE "Pieces" ("ID_Piece" uuid PRIMARY KEY, "ID_Produit" uuid, "Nom" text);
CREATE TABLE "Produits" ("ID_Produit" uuid PRIMARY KEY, "ID_Agence" uuid, "Nom" text);
CREATE TABLE "Demande_SAV" ("ID_Demande" uuid PRIMARY KEY, "Libelle" text);
CREATE TABLE "Action_SAV" ("ID_Action" uuid PRIMARY KEY, "Libelle" text);
CREATE TABLE "SAV" ("ID_SAV" uuid PRIMARY KEY, "Libelle" text);
CREATE TABLE "Op_Usuelles" ("ID_Operation" uuid PRIMARY KEY, "Libelle" text);
CREATE TABLE "Clients" ("ID_Client" uuid PRIMARY KEY, "RaisonSociale" text, "Adresse" text, "CP" text, "Ville" text);
CREATE TABLE "ProduitsInstalles" ("ID_ProduitInstalle" uuid PRIMARY KEY, "ID_Client" uuid, "ID_Produit" uuid,
  "NomPdtInstalle" text, "ID_Boitier" text, "InfoBoitier" text);
